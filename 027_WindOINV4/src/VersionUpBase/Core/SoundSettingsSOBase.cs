/*
 * Converts an old project's sound settings file into the new project's temporary folder. VersionUp
 * calls three steps, and the order matters. ReadData fills the four fields by seeking to each
 * range the old header points at. ReCalculateDataPoints then merges the library entries and works
 * out every pointer again. Last, WriteData writes the ranges back to back with no seeks. Because
 * of that, the pointers set in the second step must match exactly the bytes the writer puts out.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindOINV3.Common.HelperClasses;
using WindOINV3.ProjectDB;
using WindOINV3.Serialization;

namespace WindOINV4.VersionUpBase.Core
{
    /// <summary>
    /// Sound settings file (U2F): header, index table (one 12-byte entry per setting), trigger
    /// conditions (16 bytes per setting) and the sound library. The old file is read and written
    /// to the new project; the library keeps one entry per sound file, and each setting points at
    /// the entry of its file.
    /// </summary>
    public class SoundSettingsSOBase : FileSerializationObjectBase
    {
        /// <summary>
        /// Holds the three range pointers, the option flags, the header's padding bytes and the two
        /// reference devices.
        /// </summary>
        protected U2F_HEADERRANGE_STRUCT headerRangeStruct;
        protected U2F_INDEXTABLERANGE_STRUCT indexTableRangeStruct;
        /// <summary>
        /// One trigger per setting, in index-table order. A setting's trigger sits at its position
        /// times 16 within the trigger range.
        /// </summary>
        protected List<TRIGGERATR_STRUCT> triggerAtrStructList;
        /// <summary>
        /// After reading, holds one entry per setting whose pointer matched an entry. After
        /// ReCalculateDataPoints, holds one entry per distinct file name.
        /// </summary>
        protected List<SOUNDLIBRARYDATA_STRUCT> soundLibraryDataStructList;

        public SoundSettingsSOBase()
        {
            // ReadData and ReCalculateDataPoints both use DummyArr.Length from the header built
            // here. So the array must already exist before any read.
            headerRangeStruct = new U2F_HEADERRANGE_STRUCT(true);
            indexTableRangeStruct = new U2F_INDEXTABLERANGE_STRUCT(true);
            triggerAtrStructList = new List<TRIGGERATR_STRUCT>();
            soundLibraryDataStructList = new List<SOUNDLIBRARYDATA_STRUCT>();
        }

        /// <summary>
        /// Returns false, after logging, when the old file cannot be read or the new one written.
        /// </summary>
        public override bool VersionUp(string projectName)
        {
            bool result = false;
            string extension = ConfigurationDataBase.Default.ProjectData.QuerySoundDataFileExtn();
            // The old file takes the old project's name and the new file takes projectName. Both
            // use the same sound data extension.
            string oldFilePath = SerializationManagerBase.Default.OldProjectTemporaryPath + Path.DirectorySeparatorChar + SerializationManagerBase.Default.OldProjectName + "." + extension;
            string newFilePath = SerializationManagerBase.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + projectName + "." + extension;
            try
            {
                using (FileStream fs = File.Open(oldFilePath, FileMode.Open, FileAccess.Read))
                {
                    ReadData(new BinaryReaderEx(fs));
                }

                ReCalculateDataPoints();

                // FileMode.Create cuts an existing file at the new path down to nothing before
                // writing.
                using (FileStream fs = File.Open(newFilePath, FileMode.Create, FileAccess.Write))
                {
                    WriteData(new BinaryWriterEx(fs));
                }

                // Reached only if reading, recalculating and writing all succeed.
                result = true;
            }
            catch (Exception ex)
            {
                // Any exception from the three steps is logged here and not thrown on. If
                // WriteData fails, the new file may be left part written.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace, ErrorType.Exception), null);
            }

            return result;
        }

        protected virtual void ReadData(BinaryReaderEx br)
        {
            headerRangeStruct.IndexTableRangePointer = br.ReadUInt();
            headerRangeStruct.TriggerConditionDataRangePointer = br.ReadUInt();
            headerRangeStruct.SoundLibraryDataRangePointer = br.ReadUInt();
            headerRangeStruct.Dummy1 = br.ReadUInt();
            headerRangeStruct.SoundOptionFlags = br.ReadByte();
            headerRangeStruct.DummyArr = br.ReadBytes(headerRangeStruct.DummyArr.Length);
            headerRangeStruct.SoundVolumeReferenceDevice = SerializationManagerBase.Default.ReadDeviceData(br);
            headerRangeStruct.SoundMuteReferenceDevice = SerializationManagerBase.Default.ReadDeviceData(br);

            // Jumps to the offset the header gives for the index table. This range can lie
            // anywhere, not only right after the header.
            br.Seek((int)headerRangeStruct.IndexTableRangePointer);
            indexTableRangeStruct.NumberOfSetting = br.ReadShort();
            indexTableRangeStruct.Reserved = br.ReadByte();
            indexTableRangeStruct.Dummy = br.ReadByte();
            // Each entry takes 12 bytes: a short, two bytes and two uints. A count of zero or less
            // reads no entries.
            for (int i = 0; i < indexTableRangeStruct.NumberOfSetting; i++)
            {
                SOUNDDATA_STRUCT soundData = new SOUNDDATA_STRUCT(true);
                soundData.SoundID = br.ReadShort();
                soundData.Storage = br.ReadByte();
                soundData.OtherSettings = br.ReadByte();
                soundData.TriggerPointer = br.ReadUInt();
                soundData.SoundDataPointer = br.ReadUInt();
                indexTableRangeStruct.SoundDataList.Add(soundData);
            }

            br.Seek((int)headerRangeStruct.TriggerConditionDataRangePointer);
            // No trigger count is stored, so the setting count is used instead. Triggers are read
            // one after another and the settings' TriggerPointer values are not used here.
            for (int i = 0; i < indexTableRangeStruct.NumberOfSetting; i++)
            {
                TRIGGERATR_STRUCT trigger = new TRIGGERATR_STRUCT(true);
                trigger.ByteNumberOfTriggerCondition = br.ReadShort();
                trigger.Dummy = br.ReadShort();
                trigger.TriggerDevice = SerializationManagerBase.Default.ReadDeviceData(br);
                trigger.TriggerType = br.ReadByte();
                trigger.Option = br.ReadByte();
                trigger.DataType = br.ReadShort();
                triggerAtrStructList.Add(trigger);
            }

            br.Seek((int)headerRangeStruct.SoundLibraryDataRangePointer);
            ReadSoundLibraryDataRange(br);
        }

        /// <summary>
        /// Reads the library entries to the end of the file and lists them per setting, in the
        /// order of the index table. A sound kept in the unit's memory (storage 1) has 4 data
        /// bytes; a sound kept in the file has its data padded to 4 bytes.
        /// </summary>
        protected virtual void ReadSoundLibraryDataRange(BinaryReaderEx br)
        {
            // Library pointers are offsets from the start of this range, not from the start of the
            // file.
            long baseAddress = br.BaseStream.Position;
            Dictionary<uint, SOUNDLIBRARYDATA_STRUCT> soundLibraryDict = new Dictionary<uint, SOUNDLIBRARYDATA_STRUCT>();
            // Reads entries until the stream ends, so the library must be the last range in the
            // file.
            while (br.BaseStream.Position < br.BaseStream.Length)
            {
                uint dataPointer = (uint)(br.BaseStream.Position - baseAddress);
                byte storage = 0;
                // Takes the storage byte of the first setting that points at this offset. If no
                // setting does, storage stays 0 and the entry is read as file-held.
                foreach (SOUNDDATA_STRUCT soundData in indexTableRangeStruct.SoundDataList)
                {
                    if (soundData.SoundDataPointer == dataPointer)
                    {
                        storage = soundData.Storage;
                        break;
                    }
                }

                SOUNDLIBRARYDATA_STRUCT soundLibrary = new SOUNDLIBRARYDATA_STRUCT(true);
                soundLibrary.SoundTotalSize = br.ReadUInt();
                soundLibrary.Size = br.ReadUInt();
                int count = 4;
                // Only storage 0 carries the sound data itself. Any other storage value reads a
                // fixed 4 bytes.
                if (storage == 0)
                {
                    count = (int)soundLibrary.Size;
                    // Pads with 1 to 4 bytes. For example, Size 10 gives 10 + 2 = 12, Size 8 gives
                    // 8 + 4 = 12, and Size 0 gives 4.
                    count += (count % 4 == 0) ? 4 : (4 - (count % 4));
                }

                soundLibrary.SoundData = br.ReadBytes(count);
                soundLibrary.Reserved = br.ReadUInt();
                soundLibrary.FileName = br.ReadString(Encoding.UTF8);
                soundLibrary.SoundLabel = br.ReadString();
                soundLibrary.SoundNumberOfTimesOfUsed = br.ReadUInt();
                // Each entry's offset is larger than the last, so no key is set twice.
                soundLibraryDict[dataPointer] = soundLibrary;
            }

            // Settings that share one pointer each get the same entry. A setting whose pointer
            // doesn't start an entry gets nothing, so this list can be shorter than the index
            // table.
            foreach (SOUNDDATA_STRUCT soundData in indexTableRangeStruct.SoundDataList)
            {
                if (soundLibraryDict.ContainsKey(soundData.SoundDataPointer))
                {
                    soundLibraryDataStructList.Add(soundLibraryDict[soundData.SoundDataPointer]);
                }
            }
        }

        /// <summary>
        /// Drops repeated library entries of one file and points each setting at its file's entry;
        /// the ranges then follow one another after the header.
        /// </summary>
        protected virtual void ReCalculateDataPoints()
        {
            List<SOUNDLIBRARYDATA_STRUCT> distinctLibrary = new List<SOUNDLIBRARYDATA_STRUCT>();
            List<SOUNDDATA_STRUCT> soundDataList = new List<SOUNDDATA_STRUCT>();
            // The i-th setting is paired with the i-th library entry. Settings past the end of the
            // library list keep their old SoundDataPointer.
            for (int i = 0; i < indexTableRangeStruct.SoundDataList.Count; i++)
            {
                SOUNDDATA_STRUCT soundData = indexTableRangeStruct.SoundDataList[i];
                if (i < soundLibraryDataStructList.Count)
                {
                    uint dataPointer = 0;
                    int index = 0;
                    // A new pointer is the sum of SoundTotalSize over the earlier distinct
                    // entries. For example, take files A (40), B (24), then A again. The first
                    // gets 0 and adds A, the second gets 40 and adds B, and the third matches A
                    // and gets 0.
                    while (index < distinctLibrary.Count && distinctLibrary[index].FileName != soundLibraryDataStructList[i].FileName)
                    {
                        dataPointer += distinctLibrary[index].SoundTotalSize;
                        index++;
                    }

                    // No earlier entry has this file name, so the entry is added at the offset
                    // just summed.
                    if (index == distinctLibrary.Count)
                    {
                        distinctLibrary.Add(soundLibraryDataStructList[i]);
                    }

                    soundData.SoundDataPointer = dataPointer;
                }

                // Triggers are written in setting order at 16 bytes each, so setting 2 gets 32.
                soundData.TriggerPointer = (uint)(i * 16);
                soundDataList.Add(soundData);
            }

            indexTableRangeStruct.SoundDataList = soundDataList;
            indexTableRangeStruct.NumberOfSetting = (short)soundDataList.Count;
            soundLibraryDataStructList = distinctLibrary;

            // The header size is the 16 bytes of the four uints, plus 4, plus the padding, plus
            // the marshalled sizes of both devices. This holds only while WriteDeviceData writes
            // exactly that many bytes per device.
            headerRangeStruct.IndexTableRangePointer = (uint)(16 + 4 + headerRangeStruct.DummyArr.Length +
                Marshal.SizeOf(headerRangeStruct.SoundVolumeReferenceDevice) + Marshal.SizeOf(headerRangeStruct.SoundMuteReferenceDevice));
            // The index table has a 4-byte head (short, byte, byte) plus 12 bytes per setting. For
            // example, a header of 40 with 3 settings puts the triggers at 40 + 4 + 36 = 80.
            headerRangeStruct.TriggerConditionDataRangePointer = headerRangeStruct.IndexTableRangePointer + 4 + (uint)(indexTableRangeStruct.NumberOfSetting * 12);
            // With 3 triggers of 16 bytes, the library starts at 80 + 48 = 128.
            headerRangeStruct.SoundLibraryDataRangePointer = headerRangeStruct.TriggerConditionDataRangePointer + (uint)(triggerAtrStructList.Count * 16);
        }

        /// <summary>
        /// Writes the header, index table, triggers and library in that order with no gaps. This
        /// matches the pointers ReCalculateDataPoints sets.
        /// </summary>
        protected virtual void WriteData(BinaryWriterEx bw)
        {
            bw.WriteUInt(headerRangeStruct.IndexTableRangePointer);
            bw.WriteUInt(headerRangeStruct.TriggerConditionDataRangePointer);
            bw.WriteUInt(headerRangeStruct.SoundLibraryDataRangePointer);
            bw.WriteUInt(headerRangeStruct.Dummy1);
            bw.WriteByte(headerRangeStruct.SoundOptionFlags);
            bw.Write(headerRangeStruct.DummyArr);
            SerializationManagerBase.Default.WriteDeviceData(bw, headerRangeStruct.SoundVolumeReferenceDevice);
            SerializationManagerBase.Default.WriteDeviceData(bw, headerRangeStruct.SoundMuteReferenceDevice);

            bw.WriteShort(indexTableRangeStruct.NumberOfSetting);
            bw.WriteByte(indexTableRangeStruct.Reserved);
            bw.WriteByte(indexTableRangeStruct.Dummy);
            foreach (SOUNDDATA_STRUCT soundData in indexTableRangeStruct.SoundDataList)
            {
                bw.WriteShort(soundData.SoundID);
                bw.WriteByte(soundData.Storage);
                bw.WriteByte(soundData.OtherSettings);
                bw.WriteUInt(soundData.TriggerPointer);
                bw.WriteUInt(soundData.SoundDataPointer);
            }

            foreach (TRIGGERATR_STRUCT trigger in triggerAtrStructList)
            {
                bw.WriteShort(trigger.ByteNumberOfTriggerCondition);
                bw.WriteShort(trigger.Dummy);
                SerializationManagerBase.Default.WriteDeviceData(bw, trigger.TriggerDevice);
                bw.WriteByte(trigger.TriggerType);
                bw.WriteByte(trigger.Option);
                bw.WriteShort(trigger.DataType);
            }

            foreach (SOUNDLIBRARYDATA_STRUCT soundLibrary in soundLibraryDataStructList)
            {
                bw.WriteUInt(soundLibrary.SoundTotalSize);
                bw.WriteUInt(soundLibrary.Size);
                bw.Write(soundLibrary.SoundData);
                bw.WriteUInt(soundLibrary.Reserved);
                // The file name goes out as UTF-8 to match how ReadSoundLibraryDataRange reads it.
                // The label uses the default encoding on both sides.
                bw.WriteString(soundLibrary.FileName, Encoding.UTF8, 0);
                bw.WriteString(soundLibrary.SoundLabel);
                bw.WriteUInt(soundLibrary.SoundNumberOfTimesOfUsed);
            }

            // Flushes so all bytes reach the file before VersionUp disposes the stream.
            bw.Flush();
        }
    }
}
