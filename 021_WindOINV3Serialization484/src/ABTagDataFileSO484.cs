/*
 * Lays out tag information blocks end to end and fills in their offsets before writing. For each
 * block it records the block's start in blockPointerList, adds the header and the fixed-size
 * records, then appends each tag name after the records, so every pointer inside a block is
 * relative to that block's start.
 */
using System.Runtime.InteropServices;
using WindLDR.Globals.Enums;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.ProjectDB;
using WindOINV3.Serialization484.Tools;
using WindOINV4.VersionUpBase.Core;

namespace WindOINV3.Serialization484
{
    public class ABTagDataFileSO484 : ABTagDataFileSOBase
    {
        public ABTagDataFileSO484()
        {

        }

        protected override void ReCalculateDataPoints()
        {
            int totalsize = 0;
            int blockPointer = 0;

            // Example: block at offset 0 with an 8-byte header, two 12-byte records and aligned
            // names of 8 and 12 bytes gives FirstTagNamePointer 32, name pointers 32 and 40, and
            // the next block starts at 52.
            for (int i = 0; i < blockList.Count; i++)
            {
                blockPointer = totalsize;
                blockPointerList.Add(totalsize);

                TagInformationBlock tagInformationBlock = blockList[i];
                totalsize += Marshal.SizeOf(tagInformationBlock.BlockHeader);
                if (tagInformationBlock.RecordList.Count > 0)
                {
                    totalsize += tagInformationBlock.RecordList.Count * Marshal.SizeOf(tagInformationBlock.RecordList[0]);
                    // A block with no records keeps its existing FirstTagNamePointer.
                    tagInformationBlock.BlockHeader.FirstTagNamePointer = totalsize - blockPointer;
                }
                for (int recordIndex = 0; recordIndex < tagInformationBlock.RecordList.Count; recordIndex++)
                {
                    TagInformationRecord tagInformationRecord = tagInformationBlock.RecordList[recordIndex];
                    tagInformationRecord.TagNamePointer = totalsize - blockPointer;
                    // The name is corrected before its length is taken, so the stored length
                    // matches the text that follows the records.
                    tagInformationBlock.TagNameList[recordIndex] = SerializationManager484.Default.CorrectTagName(tagInformationBlock.TagNameList[recordIndex]);
                    tagInformationRecord.TagNameLength = (ushort)Helper.Get4nAlignedTextLength(tagInformationBlock.TagNameList[recordIndex], null);
                    totalsize += tagInformationRecord.TagNameLength;
                    // The record and the block are written back so the new values reach the list
                    // entries even when they are value types.
                    tagInformationBlock.RecordList[recordIndex] = tagInformationRecord;
                }
                blockList[i] = tagInformationBlock;
            }
        }
    }
}
