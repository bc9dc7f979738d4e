/*
 * Reads the sound library entries that follow the index table, letting several index entries share
 * one stored sound. Each entry's pointer is compared with the running offset from where reading
 * began. A match reads a new record, and a pointer already seen reuses that record.
 */
using System.Collections.Generic;
using System.Text;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.ProjectDB;
using WindOINV3.Serialization;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV3.Serialization484
{
    public class SoundSettingsSO484 : SoundSettingsSOBase
    {
        public SoundSettingsSO484()
        {
        }

        protected override void ReadSoundLibraryDataRange(BinaryReaderEx br)
        {

            SOUNDLIBRARYDATA_STRUCT soundstruct = new SOUNDLIBRARYDATA_STRUCT(true);
            long datapointer = 0;
            var baseAddress = br.BaseStream.Position;
            Dictionary<long, SOUNDLIBRARYDATA_STRUCT> soundStructDict = new Dictionary<long, SOUNDLIBRARYDATA_STRUCT>();
            for (int i = 0; i < indexTableRangeStruct.NumberOfSetting; i++)
            {
                // Example: entries with pointers 0, 0 and 40. The first reads a record and moves
                // datapointer past it, the second finds 0 in soundStructDict and reuses that
                // record, and the third reads a new record if the first ended at offset 40. An
                // entry matching neither, or lying beyond SoundDataList, adds nothing.
                if (indexTableRangeStruct.SoundDataList.Count > i && indexTableRangeStruct.SoundDataList[i].SoundDataPointer == datapointer)
                {
                    soundstruct = new SOUNDLIBRARYDATA_STRUCT(true);
                    soundstruct.SoundTotalSize = br.ReadUInt();
                    soundstruct.Size = br.ReadUInt();
                    if (indexTableRangeStruct.SoundDataList[i].Storage == 0)
                    {
                        int size = (int)soundstruct.Size;
                        // Inline data is padded to a 4-byte boundary, and a size already on the
                        // boundary still gains 4 bytes: 6 reads 8, 8 reads 12.
                        size += (size % 4) == 0 ? 4 : (4 - (size % 4));
                        soundstruct.SoundData = br.ReadBytes(size);
                    }
                    else
                    {
                        // Data not stored inline occupies a fixed 4 bytes.
                        soundstruct.SoundData = br.ReadBytes(4);
                    }
                    soundstruct.Reserved = br.ReadUInt();
                    // The file name is read with the system default encoding, and the label with
                    // the reader's own string format.
                    soundstruct.FileName = br.ReadString(System.Text.Encoding.Default);
                    soundstruct.SoundLabel = br.ReadString();
                    soundstruct.SoundNumberOfTimesOfUsed = br.ReadUInt();
                    soundLibraryDataStructList.Add(soundstruct);
                    soundStructDict.Add(datapointer, soundstruct);
                    // The next expected pointer is the current offset from where this range began.
                    datapointer = br.BaseStream.Position - baseAddress;
                }
                else if (indexTableRangeStruct.SoundDataList.Count > i && soundStructDict.ContainsKey(indexTableRangeStruct.SoundDataList[i].SoundDataPointer))
                {
                    soundLibraryDataStructList.Add(soundStructDict[indexTableRangeStruct.SoundDataList[i].SoundDataPointer]);
                }
            }

        }

    }
}
