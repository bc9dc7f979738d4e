/*
 * Converts an editor's sound settings to and from one binary file with four ranges in order: a
 * header, an index table with one entry per sound, one trigger-parameter record per sound, and a
 * sound-library range that stores each distinct sound file once. SoundSettingsSO keeps these
 * ranges in instance fields. On save, SetData fills them and then WriteData streams them out. On
 * load, ReadData fills the same fields, GetData copies them into the settings object, and
 * GetSoundLibraryDataRangeData can then write program-RAM audio back to the SLIB folder. The
 * trailing structs are value types for other ranges, each with defaulting and copying
 * constructors.
 */
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using WindLDR.Globals;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.ProjectDB;

namespace WindOINV3.Serialization
{
    /// <summary>
    /// Entries are tied together by byte offsets, not indexes. An index entry finds its library
    /// record by the running sum of SoundTotalSize values, so every size calculation here must
    /// agree byte for byte with what WriteData emits.
    /// </summary>
    public class SoundSettingsSO
    {
        /// <summary>
        /// Holds the three range pointers, the option flag byte and the volume and mute reference
        /// devices written at the start of the file.
        /// </summary>
        private U2F_HEADERRANGE_STRUCT headerRangeStruct;
        /// <summary>
        /// Holds the setting count and one SOUNDDATA_STRUCT per sound that has a file name, in the
        /// order of the settings list.
        /// </summary>
        private U2F_INDEXTABLERANGE_STRUCT indexTableRangeStruct;
        /// <summary>
        /// Parallel to indexTableRangeStruct.SoundDataList: entry i of this list belongs to index
        /// entry i, both when written and when read.
        /// </summary>
        private List<TRIGGERATR_STRUCT> triggerAtrStructList;
        /// <summary>
        /// One record per distinct file name, in first-use order; the position of each record
        /// follows from the sum of SoundTotalSize of the records before it.
        /// </summary>
        private List<SOUNDLIBRARYDATA_STRUCT> soundLibraryDataStructList;
        /// <summary>
        /// Always ends with a directory separator, so a file name can be appended directly.
        /// </summary>
        private string soundFileSavingPath;


        /// <summary>
        /// Prepares empty ranges and fixes the index table's position, which sits right after the
        /// header, whose size does not depend on the data.
        /// </summary>
        public SoundSettingsSO()
        {
            headerRangeStruct = new U2F_HEADERRANGE_STRUCT(true);
            indexTableRangeStruct = new U2F_INDEXTABLERANGE_STRUCT(true);
            triggerAtrStructList = new List<TRIGGERATR_STRUCT>();
            soundLibraryDataStructList = new List<SOUNDLIBRARYDATA_STRUCT>();
            // Example: the header writes four uints (16 bytes) and one flag byte, which gives the
            // 17 in GetHeaderRangeSize, followed by DummyArr and the two device structs.
            headerRangeStruct.IndexTableRangePointer = GetHeaderRangeSize();
            soundFileSavingPath = SerializationManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// Save the SoundSettingsCDC to .OIT Folder in temporary location
        /// </summary>
        /// <param name="soundSettingsCDC">SoundSettingsCDC</param>
        /// <param name="projectName">ProjectName for file name</param>
        public void SaveSoundSettingsSO(CDC.SoundSettingsCDC soundSettingsCDC, string projectName, string temporaryFolderPath)
        {
            // Declared outside the try so the finally block can close a stream that was opened
            // before an exception.
            FileStream fileStream = null;
            try
            {
                // Must come before any file I/O, because it also reads the source sound files from
                // the SLIB folder.
                SetData(soundSettingsCDC); // Set soundSettingsCDC data to U2F structure

                string path, fileExtn = ProjectDB.ConfigurationDataBase.Default.ProjectData.QuerySoundDataFileExtn();
                // With no folder given, the default path already ends in a separator, so the
                // project name is appended without adding one. Example: project "P" with extension
                // "x" becomes "<temp>/P.x".
                if (string.IsNullOrEmpty(temporaryFolderPath))
                {
                    path = soundFileSavingPath + projectName;
                    temporaryFolderPath = soundFileSavingPath;
                }
                else path = temporaryFolderPath + Path.DirectorySeparatorChar + projectName;
                path = $"{path}.{fileExtn}";
                // A new folder cannot already hold the file, so the attribute reset is only needed
                // when the folder exists.
                if (!Directory.Exists(temporaryFolderPath))
                {
                    Directory.CreateDirectory(temporaryFolderPath);
                }
                else
                {
                    //File already exist
                    //MAKE IT AS NORMAL FILE
                    if (File.Exists(path))
                    {
                        // Clears attributes such as read-only, which would otherwise make the
                        // FileMode.Create open below throw.
                        File.SetAttributes(path, FileAttributes.Normal);
                    }
                }
                // FileMode.Create truncates an existing file, so the old contents are fully
                // replaced.
                fileStream = File.Open(path, FileMode.Create, FileAccess.Write);

                WriteData(fileStream); // Write U2F structure data to file
            }
            catch (Exception ex)
            {
                // Failures are only logged. The caller is not told, and the file may be missing or
                // partly written.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace), ex);
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }
        }

        /// <summary>
        /// The order matters: trigger records and library records come first, the index table needs
        /// the library list to compute each sound's offset, and the header needs the final sizes of
        /// the index and trigger ranges.
        /// </summary>
        private void SetData(CDC.SoundSettingsCDC soundSettingsCDC)
        {
            SetTriggerConditionDataRangeData(soundSettingsCDC);
            SetSoundLibraryDataRangeData(soundSettingsCDC);
            SetIndexTableRangeData(soundSettingsCDC);
            SetHeaderRangeData(soundSettingsCDC);
        }

        /// <summary>
        /// Each range pointer is the previous pointer plus that range's size. The sizes are
        /// computed from the filled lists, so this must run after the other Set methods.
        /// </summary>
        private void SetHeaderRangeData(CDC.SoundSettingsCDC soundSettingsCDC)
        {
            //size + indextable size = trigger condition point
            headerRangeStruct.TriggerConditionDataRangePointer = headerRangeStruct.IndexTableRangePointer +
                GetIndexTableRangeSize();

            //trigger condition point + trigger condition size= soundlibrarypointer
            headerRangeStruct.SoundLibraryDataRangePointer = headerRangeStruct.TriggerConditionDataRangePointer +
                GetTriggerConditionDataRangeSize();

            // Bit 0 of the flag byte holds the volume-level checkbox and bit 1 holds the mute
            // checkbox; GetHeaderRangeData reads the same bit positions.
            BitOperations.SetBitAtPosition(ref headerRangeStruct.SoundOptionFlags, 0, soundSettingsCDC.IsChangeVolumeLevel == CDC.eCheckState.E_CHECKED);
            BitOperations.SetBitAtPosition(ref headerRangeStruct.SoundOptionFlags, 1, soundSettingsCDC.IsEnableMute == CDC.eCheckState.E_CHECKED);

            // Converts the settings' device addresses into device structs in place through the ref
            // parameters.
            SerializationManager.Default.GetDeviceInfo(soundSettingsCDC.ChangeVolumeLevel, ref headerRangeStruct.SoundVolumeReferenceDevice);
            SerializationManager.Default.GetDeviceInfo(soundSettingsCDC.EnableMute, ref headerRangeStruct.SoundMuteReferenceDevice);
        }

        /// <summary>
        /// Skips sounds without a file name, exactly as the trigger loop does, so index entries and
        /// trigger records stay paired one to one.
        /// </summary>
        private void SetIndexTableRangeData(CDC.SoundSettingsCDC soundSettingsCDC)
        {
            SOUNDDATA_STRUCT structSound;
            uint m_totalSize;
            foreach (CDC.SoundSettingsCDC.SOUNDSETTINGS_STRUCT sound in soundSettingsCDC.SoundSettingsList)
            {
                if (!string.IsNullOrEmpty(sound.FileName))
                {
                    m_totalSize = 0;
                    structSound = new SOUNDDATA_STRUCT(true);
                    structSound.SoundID = (short)sound.ID;
                    structSound.Storage = (byte)sound.SaveTo;
                    BitOperations.SetBitAtPosition(ref structSound.OtherSettings, 0, sound.Repeat == CDC.eCheckState.E_CHECKED);
                    BitOperations.SetBitAtPosition(ref structSound.OtherSettings, 1, sound.TriggerCondition == CDC.TriggerCondition.Change);
                    // The trigger offset is taken before NumberOfSetting is incremented, so entry
                    // k points at k * 16 bytes into the trigger range, a fixed stride of 16 bytes
                    // per record.
                    structSound.TriggerPointer = (uint)(indexTableRangeStruct.NumberOfSetting * 16);
                    // Sums the total sizes of the library records that come before the first
                    // record with this file name. Example: records A (100 bytes) and B (60 bytes)
                    // give a sound using B the offset 100. Sounds that share a file share an
                    // offset.
                    for (int i = 0; i < soundLibraryDataStructList.Count; i++)
                    {
                        if (soundLibraryDataStructList[i].FileName.Equals(sound.FileName))
                        {
                            break;
                        }
                        m_totalSize += soundLibraryDataStructList[i].SoundTotalSize;
                    }
                    structSound.SoundDataPointer = m_totalSize;
                    indexTableRangeStruct.NumberOfSetting++;
                    indexTableRangeStruct.SoundDataList.Add(structSound);
                }
            }
        }

        /// <summary>
        /// Adds one trigger record for every sound that has a file name, in list order.
        /// </summary>
        private void SetTriggerConditionDataRangeData(CDC.SoundSettingsCDC soundSettingsCDC)
        {
            TRIGGERATR_STRUCT structTriggerAttribute;
            foreach (CDC.SoundSettingsCDC.SOUNDSETTINGS_STRUCT sound in soundSettingsCDC.SoundSettingsList)
            {
                if (!string.IsNullOrEmpty(sound.FileName))
                {
                    structTriggerAttribute = new TRIGGERATR_STRUCT(true);
                    SerializationManager.Default.GetDeviceInfo(sound.TriggerDeviceAddress, ref structTriggerAttribute.TriggerDevice);
                    // Type 3 marks "no trigger condition". With a condition, 0 means without
                    // repeat and 4 means with repeat. On load, only records whose type is not 3
                    // have their trigger device restored.
                    if (sound.TriggerCondition == CDC.TriggerCondition.None)
                    {
                        structTriggerAttribute.TriggerType = 3;
                    }
                    else
                    {
                        if (sound.Repeat == CDC.eCheckState.E_UNCHECKED)
                        {
                            structTriggerAttribute.TriggerType = 0;
                        }
                        else
                        {
                            structTriggerAttribute.TriggerType = 4;
                        }
                    }
                    triggerAtrStructList.Add(structTriggerAttribute);
                }
            }
        }

        /// <summary>
        /// soundLibrariesList removes duplicate file names, so each audio file is embedded only
        /// once however many settings use it.
        /// </summary>
        private void SetSoundLibraryDataRangeData(CDC.SoundSettingsCDC soundSettingsCDC)
        {
            string filePath;
            List<byte> fileContents;
            List<string> soundLibrariesList = new List<string>();
            SOUNDLIBRARYDATA_STRUCT structSoundLibrary;

            foreach (CDC.SoundSettingsCDC.SOUNDSETTINGS_STRUCT sound in soundSettingsCDC.SoundSettingsList)
            {
                if (!string.IsNullOrEmpty(sound.FileName) && !soundLibrariesList.Contains(sound.FileName))
                {
                    structSoundLibrary = new SOUNDLIBRARYDATA_STRUCT(true);
                    fileContents = new List<byte>();

                    filePath = soundFileSavingPath + Path.DirectorySeparatorChar + "SLIB" + Path.DirectorySeparatorChar + sound.FileName;
                    // IsInsideFolder rejects names that resolve outside SLIB, such as ones with
                    // parent-directory parts. A rejected or missing file leaves the contents empty
                    // and the size 0, and a record is still added.
                    if (IsInsideFolder(soundFileSavingPath + Path.DirectorySeparatorChar + "SLIB", filePath) && File.Exists(filePath))
                    {
                        using (FileStream fileStream = File.Open(filePath, FileMode.Open, FileAccess.Read))
                        {
                            // The buffer is sized to the whole file, so one full read normally
                            // fills it and the next read returns 0, ending the loop.
                            byte[] readBuffer = new byte[fileStream.Length];
                            while (fileStream.Read(readBuffer, 0, readBuffer.Length) > 0)
                            {
                                fileContents.AddRange(readBuffer);
                            }
                            fileStream.Close();
                        }
                    }
                    // The original byte count is recorded before unit-memory sounds have their
                    // contents dropped, so those records keep their real Size but embed no audio
                    // bytes.
                    structSoundLibrary.Size = (uint)fileContents.Count;
                    if (sound.SaveTo == CDC.SaveTo.UnitMemory)
                    {
                        fileContents.Clear();
                    }

                    // ReadData expects this padded block to be Size rounded up to the next
                    // multiple of 4, plus 4 more bytes when Size is already a multiple, for
                    // program RAM, and 4 bytes otherwise; the padding here must match that.
                    structSoundLibrary.SoundData = CDC.Helper.GetPaddedZeroBytes(fileContents);
                    structSoundLibrary.FileName = sound.FileName;
                    // Computed after SoundData and FileName are set, because both lengths are part
                    // of the total.
                    structSoundLibrary.SoundTotalSize = GetSoundTotalSize(structSoundLibrary);
                    soundLibraryDataStructList.Add(structSoundLibrary);
                    soundLibrariesList.Add(sound.FileName);
                }
            }
        }

        /// <summary>
        /// Writes the ranges in the order their pointers assume. Any field added here must also be
        /// counted in the matching Get...Size method, or every later pointer and offset shifts.
        /// </summary>
        private void WriteData(FileStream fileStream)
        {
            BinaryWriterEx binaryWriter = new BinaryWriterEx(fileStream);
            //Header range
            binaryWriter.WriteUInt(headerRangeStruct.IndexTableRangePointer);
            binaryWriter.WriteUInt(headerRangeStruct.TriggerConditionDataRangePointer);
            binaryWriter.WriteUInt(headerRangeStruct.SoundLibraryDataRangePointer);
            binaryWriter.WriteUInt(headerRangeStruct.Dummy1);
            binaryWriter.WriteByte(headerRangeStruct.SoundOptionFlags);
            foreach (byte eachByte in headerRangeStruct.DummyArr)
            {
                binaryWriter.WriteByte(eachByte);
            }
            SerializationManager.Default.WriteDeviceData(binaryWriter, headerRangeStruct.SoundVolumeReferenceDevice);
            SerializationManager.Default.WriteDeviceData(binaryWriter, headerRangeStruct.SoundMuteReferenceDevice);

            //Index Table Range
            binaryWriter.WriteShort(indexTableRangeStruct.NumberOfSetting);
            // The count short plus these two bytes make the 4 fixed bytes counted in
            // GetIndexTableRangeSize.
            binaryWriter.WriteByte(indexTableRangeStruct.Reserved);
            binaryWriter.WriteByte(indexTableRangeStruct.Dummy);
            // Each entry writes 2 + 1 + 1 + 4 + 4 = 12 bytes, while GetIndexTableRangeSize counts
            // Marshal.SizeOf of the struct, so the two must stay equal.
            foreach (SOUNDDATA_STRUCT soundData in indexTableRangeStruct.SoundDataList)
            {
                binaryWriter.WriteShort(soundData.SoundID);
                binaryWriter.WriteByte(soundData.Storage);
                binaryWriter.WriteByte(soundData.OtherSettings);
                binaryWriter.WriteUInt(soundData.TriggerPointer);
                binaryWriter.WriteUInt(soundData.SoundDataPointer);
            }

            //Trigger condition parameter range
            foreach (TRIGGERATR_STRUCT trigger in triggerAtrStructList)
            {
                // Each record writes 2 + 2 + device + 1 + 1 + 2 bytes, which matches the 4 +
                // device + 1 + 1 + 2 in GetTriggerConditionDataRangeSize.
                binaryWriter.WriteShort(trigger.ByteNumberOfTriggerCondition);
                binaryWriter.WriteShort(trigger.Dummy);
                SerializationManager.Default.WriteDeviceData(binaryWriter, trigger.TriggerDevice);
                binaryWriter.WriteByte(trigger.TriggerType);
                binaryWriter.WriteByte(trigger.Option);
                binaryWriter.WriteShort(trigger.DataType);
            }
            //Sound library data range
            foreach (SOUNDLIBRARYDATA_STRUCT soundData in soundLibraryDataStructList)
            {
                binaryWriter.WriteUInt(soundData.SoundTotalSize);
                binaryWriter.WriteUInt(soundData.Size);
                foreach (byte eachByte in soundData.SoundData)
                {
                    binaryWriter.WriteByte(eachByte);
                }
                binaryWriter.WriteUInt(soundData.Reserved);
                // The file name is written as UTF-8 and the label with the writer's default
                // overload; ReadData reads them with the same pair of encodings.
                binaryWriter.WriteString(soundData.FileName, Encoding.UTF8, 0);
                binaryWriter.WriteString(soundData.SoundLabel);
                binaryWriter.WriteUInt(soundData.SoundNumberOfTimesOfUsed);
            }
            binaryWriter.Close();
        }

        /// <summary>
        /// Read U2F file and populate the SOundSettings CDC
        /// </summary>
        /// <param name="soundSettingsCDC">SoundSettingsCDC with data</param>
        /// <param name="projectName">Project name</param>
        public void GetSoundSettings(CDC.SoundSettingsCDC soundSettingsCDC, string projectName)
        {
            // As in the save path, declared outside the try so the finally block can close it.
            FileStream fileStream = null;
            try
            {
                string fileExtn = ConfigurationDataBase.Default.ProjectData.QuerySoundDataFileExtn();
                string path = soundFileSavingPath + projectName + "." + fileExtn;

                // Rename Wiz-Io2f file if it is u2f file only
                SerializationManager.Default.CheckIfNecessaryToRenameFile(projectName, soundFileSavingPath, "." + fileExtn);

                // Opening with FileMode.Open throws when the file is absent, which sends control
                // to the reset in the catch block.
                fileStream = File.Open(path, FileMode.Open, FileAccess.Read);
                ReadData(fileStream);
            }
            catch (Exception ex)
            {
                // On any read failure, all four ranges go back to empty state so no partly read
                // data reaches GetData.
                ErrorLogHandler.Instance.AddErrorLog(new ErrorLog(ex.Message, ex.StackTrace));
                headerRangeStruct = new U2F_HEADERRANGE_STRUCT(true);
                indexTableRangeStruct = new U2F_INDEXTABLERANGE_STRUCT(true);
                triggerAtrStructList.Clear();
                soundLibraryDataStructList.Clear();
            }
            finally
            {
                if (fileStream != null)
                {
                    fileStream.Close();
                }
            }
            // Runs even after a failure, so the settings object is filled from whatever the ranges
            // hold then: the loaded data or the reset defaults.
            GetData(soundSettingsCDC);
        }

        /// <summary>
        /// Reads fields in exactly the order WriteData writes them. The stored range pointers are
        /// read but not used to seek; the reader relies on the ranges being back to back.
        /// </summary>
        private void ReadData(FileStream fileStream)
        {
            BinaryReaderEx binaryReader = new BinaryReaderEx(fileStream);
            //Header range
            headerRangeStruct.IndexTableRangePointer = binaryReader.ReadUInt();
            headerRangeStruct.TriggerConditionDataRangePointer = binaryReader.ReadUInt();
            headerRangeStruct.SoundLibraryDataRangePointer = binaryReader.ReadUInt();
            headerRangeStruct.Dummy1 = binaryReader.ReadUInt();
            headerRangeStruct.SoundOptionFlags = binaryReader.ReadByte();
            for (int i = 0; i < headerRangeStruct.DummyArr.Length; i++)
            {
                headerRangeStruct.DummyArr[i] = binaryReader.ReadByte();
            }
            headerRangeStruct.SoundVolumeReferenceDevice = SerializationManager.Default.ReadDeviceData(binaryReader);
            headerRangeStruct.SoundMuteReferenceDevice = SerializationManager.Default.ReadDeviceData(binaryReader);

            //Index Table Range
            indexTableRangeStruct.NumberOfSetting = binaryReader.ReadShort();
            indexTableRangeStruct.Reserved = binaryReader.ReadByte();
            indexTableRangeStruct.Dummy = binaryReader.ReadByte();

            SOUNDDATA_STRUCT soundData;
            // NumberOfSetting controls both this loop and the trigger loop, because the writer
            // emits one trigger record per index entry.
            for (int i = 0; i < indexTableRangeStruct.NumberOfSetting; i++)
            {
                soundData = new SOUNDDATA_STRUCT(true);
                soundData.SoundID = binaryReader.ReadShort();
                soundData.Storage = binaryReader.ReadByte();
                soundData.OtherSettings = binaryReader.ReadByte();
                soundData.TriggerPointer = binaryReader.ReadUInt();
                soundData.SoundDataPointer = binaryReader.ReadUInt();
                indexTableRangeStruct.SoundDataList.Add(soundData);
            }

            //Trigger condition parameter range
            TRIGGERATR_STRUCT structTriggerAttribute;
            for (int i = 0; i < indexTableRangeStruct.NumberOfSetting; i++)
            {
                structTriggerAttribute = new TRIGGERATR_STRUCT(true);
                structTriggerAttribute.ByteNumberOfTriggerCondition = binaryReader.ReadShort();
                structTriggerAttribute.Dummy = binaryReader.ReadShort();
                structTriggerAttribute.TriggerDevice = SerializationManager.Default.ReadDeviceData(binaryReader);
                structTriggerAttribute.TriggerType = binaryReader.ReadByte();
                structTriggerAttribute.Option = binaryReader.ReadByte();
                structTriggerAttribute.DataType = binaryReader.ReadShort();
                triggerAtrStructList.Add(structTriggerAttribute);
            }
            //Sound library data range
            uint sizeLocation = 0;
            byte storage = 0;
            // Reads records until the stream ends; there is no stored record count for this range.
            while (binaryReader.BaseStream.Position < binaryReader.BaseStream.Length)
            {
                // Finds the index entry that points at this record to learn its storage kind. If
                // none matches, storage keeps the value from the previous record, or 0 for the
                // first.
                foreach (SOUNDDATA_STRUCT item in indexTableRangeStruct.SoundDataList)
                {
                    if (item.SoundDataPointer == sizeLocation)
                    {
                        storage = item.Storage;
                        break;
                    }
                }
                SOUNDLIBRARYDATA_STRUCT structSoundLibrary;
                structSoundLibrary = new SOUNDLIBRARYDATA_STRUCT(true);
                structSoundLibrary.SoundTotalSize = binaryReader.ReadUInt();
                structSoundLibrary.Size = binaryReader.ReadUInt();
                int count;
                // Example for storage 0: Size 10 gives a 12-byte block and Size 8 gives 12,
                // because an exact multiple of 4 still gains 4 bytes. Other storage kinds embed
                // only 4 bytes.
                if (storage == 0)
                {
                    count = (int)structSoundLibrary.Size;
                    count = (count % 4 == 0) ? (count + 4) : (count + (4 - (count % 4)));
                }
                else
                {
                    count = 4;
                }
                structSoundLibrary.SoundData = binaryReader.ReadBytes(count);
                structSoundLibrary.Reserved = binaryReader.ReadUInt();
                structSoundLibrary.FileName = binaryReader.ReadString(Encoding.UTF8);
                structSoundLibrary.SoundLabel = binaryReader.ReadString();
                structSoundLibrary.SoundNumberOfTimesOfUsed = binaryReader.ReadUInt();
                soundLibraryDataStructList.Add(structSoundLibrary);
                // Advances by the record's full stored size so the next loop iteration can match
                // the next index offset.
                sizeLocation += structSoundLibrary.SoundTotalSize;
            }
            binaryReader.Close();
        }

        private void GetData(CDC.SoundSettingsCDC soundSettingsCDC)
        {
            //Get from header range
            GetHeaderRangeData(soundSettingsCDC);

            //Get other data
            GetSoundOtherData(soundSettingsCDC);
        }

        /// <summary>
        /// Decodes bits 0 and 1 written by SetHeaderRangeData and turns the two device structs back
        /// into addresses, passing the kind strings shown for the volume device and the mute
        /// device.
        /// </summary>
        private void GetHeaderRangeData(CDC.SoundSettingsCDC soundSettingsCDC)
        {
            soundSettingsCDC.IsChangeVolumeLevel = BitOperations.GetBitAtPosition(headerRangeStruct.SoundOptionFlags, 0) ? CDC.eCheckState.E_CHECKED : CDC.eCheckState.E_UNCHECKED;
            soundSettingsCDC.IsEnableMute = BitOperations.GetBitAtPosition(headerRangeStruct.SoundOptionFlags, 1) ? CDC.eCheckState.E_CHECKED : CDC.eCheckState.E_UNCHECKED;
            soundSettingsCDC.ChangeVolumeLevel = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(headerRangeStruct.SoundVolumeReferenceDevice, "WORD_R_RW");
            soundSettingsCDC.EnableMute = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(headerRangeStruct.SoundMuteReferenceDevice, "BIT_R_RW");
        }

        /// <summary>
        /// Rebuilds one settings entry per index entry, using the trigger record at the same
        /// position.
        /// </summary>
        private void GetSoundOtherData(CDC.SoundSettingsCDC soundSettingsCDC)
        {
            CDC.SoundSettingsCDC.SOUNDSETTINGS_STRUCT soundSettingsStruct;
            SOUNDDATA_STRUCT soundStruct;
            for (int i = 0; i < indexTableRangeStruct.NumberOfSetting; i++)
            {
                soundStruct = indexTableRangeStruct.SoundDataList[i];
                soundSettingsStruct = new CDC.SoundSettingsCDC.SOUNDSETTINGS_STRUCT(soundStruct.SoundID);
                // Storage 0 maps to ProgramRAM; any other value maps to UnitMemory.
                soundSettingsStruct.SaveTo = (soundStruct.Storage == 0) ? CDC.SaveTo.ProgramRAM : CDC.SaveTo.UnitMemory;
                soundSettingsStruct.Repeat = BitOperations.GetBitAtPosition(soundStruct.OtherSettings, 0) ? CDC.eCheckState.E_CHECKED : CDC.eCheckState.E_UNCHECKED;
                soundSettingsStruct.TriggerCondition = BitOperations.GetBitAtPosition(soundStruct.OtherSettings, 1) ? CDC.TriggerCondition.Change : CDC.TriggerCondition.None;

                TRIGGERATR_STRUCT triggerStruct = triggerAtrStructList[i];
                if (triggerStruct.TriggerType != 3)
                {
                    soundSettingsStruct.TriggerDeviceAddress = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(triggerStruct.TriggerDevice, "BIT_R_RW");
                }
                // Walks the library records with a running offset until it equals this entry's
                // SoundDataPointer. If no offset matches, FileName keeps the value from the
                // constructor.
                uint m_totalSize = 0;
                foreach (SOUNDLIBRARYDATA_STRUCT library in soundLibraryDataStructList)
                {
                    if (m_totalSize == soundStruct.SoundDataPointer)
                    {
                        soundSettingsStruct.FileName = library.FileName;
                        break;
                    }
                    m_totalSize += library.SoundTotalSize;
                }
                // Sound IDs are 1-based slots, so the settings list must already hold an element
                // at SoundID - 1, or this throws.
                soundSettingsCDC.SoundSettingsList[soundStruct.SoundID - 1] = soundSettingsStruct;
            }
        }

        /// <summary>
        /// Both paths are made absolute first. The base keeps exactly one trailing separator, so a
        /// sibling such as "SLIB2" does not pass the prefix test. The comparison ignores case.
        /// </summary>
        private static bool IsInsideFolder(string folderPath, string filePath)
        {
            string baseFull = Path.GetFullPath(folderPath).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(filePath);
            return fullPath.StartsWith(baseFull, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Sum of the fixed header fields: four uints plus the flag byte (17 bytes), the dummy
        /// array, and the marshalled size of both device structs.
        /// </summary>
        private uint GetHeaderRangeSize()
        {
            return (uint)(17 + headerRangeStruct.DummyArr.Length
                + Marshal.SizeOf(headerRangeStruct.SoundVolumeReferenceDevice)
                + Marshal.SizeOf(headerRangeStruct.SoundMuteReferenceDevice));
        }

        private uint GetIndexTableRangeSize()
        {
            // Starts from the 4 bytes of count, Reserved and Dummy written before the entries.
            int m_totalSize = 0;
            m_totalSize = 4; //well for Shorts and 2 bytes this is required, not necessary though
            foreach (SOUNDDATA_STRUCT soundData in indexTableRangeStruct.SoundDataList)
            {
                m_totalSize += Marshal.SizeOf(soundData);
            }
            return (uint)m_totalSize;
        }

        /// <summary>
        /// Each trigger record adds its marshalled device size plus 8 fixed bytes.
        /// </summary>
        private uint GetTriggerConditionDataRangeSize()
        {
            int m_totalSize = 0;
            foreach (TRIGGERATR_STRUCT trigger in triggerAtrStructList)
            {
                m_totalSize += 4 + Marshal.SizeOf(trigger.TriggerDevice) + 1 + 1 + 2;
            }
            return (uint)m_totalSize;
        }

        /// <summary>
        /// The full byte length of one library record, used as the stride between records: the
        /// total and size uints, the padded data, the reserved uint, both 4-byte-aligned strings
        /// and the usage-count uint.
        /// </summary>
        private uint GetSoundTotalSize(SOUNDLIBRARYDATA_STRUCT soundLibraryData)
        {
            uint m_totalSize = 0;
            m_totalSize = 0 + //total size sample 4
                8 + //size and reserved
                (uint)soundLibraryData.SoundData.Length +
                4 +//FileName size
                (uint)CDC.Helper.Get4nAlignedTextLength(soundLibraryData.FileName, Encoding.UTF8) +
                (uint)CDC.Helper.Get4nAlignedTextLength(soundLibraryData.SoundLabel, null) +
                4; //SoundNumberOfTimesOfUsed
            return m_totalSize;
        }

        /// <summary>
        /// Needs the ranges loaded by GetSoundSettings first. For each library record it finds the
        /// first index entry at the record's offset and writes the audio to SLIB only when that
        /// entry uses storage 0.
        /// </summary>
        public void GetSoundLibraryDataRangeData()
        {
            SOUNDLIBRARYDATA_STRUCT library = new SOUNDLIBRARYDATA_STRUCT();
            string filePath;
            uint libraryOffset = 0;
            // The offset grows in the loop's increment clause, so it grows even when an iteration
            // exits early through continue.
            for (int i = 0; i < soundLibraryDataStructList.Count; libraryOffset += soundLibraryDataStructList[i].SoundTotalSize, i++)
            {
                if (indexTableRangeStruct.SoundDataList.Where(s => s.SoundDataPointer == libraryOffset).Take(1).Any(s => s.Storage == 0))
                {
                    library = soundLibraryDataStructList[i];
                    library.FileName = soundLibraryDataStructList[i].FileName;
                    filePath = soundFileSavingPath + "SLIB" + Path.DirectorySeparatorChar + library.FileName;
                    // Skips any file name that would resolve outside SLIB instead of writing
                    // there.
                    if (!IsInsideFolder(soundFileSavingPath + "SLIB", filePath))
                    {
                        continue;
                    }
                    // Check if the /SLIB folder exist or not, If not, create one at first
                    if (!Directory.Exists(soundFileSavingPath + "SLIB"))
                    {
                        Directory.CreateDirectory(soundFileSavingPath + "SLIB");
                    }
                    else
                    {
                        //File already exist
                        //MAKE IT AS NORMAL FILE
                        if (File.Exists(filePath))
                        {
                            // Clears a read-only attribute so the FileMode.Create open below can
                            // overwrite the file.
                            File.SetAttributes(filePath, FileAttributes.Normal);
                        }
                    }

                    using (FileStream fileStream = File.Open(filePath, FileMode.Create, FileAccess.Write))
                    {
                        using (BinaryWriterEx binaryWriter = new BinaryWriterEx(fileStream))
                        {
                            // Only the first Size bytes are written, leaving out the zero padding
                            // added when the project was saved.
                            for (int j = 0; j < library.Size; j++)
                            {
                                binaryWriter.Write(library.SoundData[j]);
                            }
                            binaryWriter.Close();
                            fileStream.Close();
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// A four-byte version value whose GetSize always returns 4, one byte per field.
    /// </summary>
    public struct VERSION_NO_STRUCT
    {
        public byte MinorVersionNo1;
        public byte MinorVersionNo2;
        public byte MajorVersionNo;
        public byte VersionNo3;

        /// <summary>
        /// The bool argument is not used; this constructor exists to get an explicitly zeroed
        /// instance.
        /// </summary>
        public VERSION_NO_STRUCT(bool test)
        {
            MinorVersionNo1 = 0x00;
            MinorVersionNo2 = 0x00;
            MajorVersionNo = 0x00;
            VersionNo3 = 0x00; //this byte for future growth
        }

        /// <summary>
        /// All fields are bytes, so this member-wise copy is complete.
        /// </summary>
        public VERSION_NO_STRUCT(VERSION_NO_STRUCT a_VersionNoStruct)
        {
            MinorVersionNo1 = a_VersionNoStruct.MinorVersionNo1;
            MinorVersionNo2 = a_VersionNoStruct.MinorVersionNo2;
            MajorVersionNo = a_VersionNoStruct.MajorVersionNo;
            VersionNo3 = a_VersionNoStruct.VersionNo3;
        }

        public static uint GetSize()
        {
            return 4;
        }
    }

    /// <summary>
    /// Settings for a project configuration range. The bool constructor zeroes everything except
    /// OIType.
    /// </summary>
    public struct PROJECTCONFIGURERANGE_STRUCT
    {
        public Int16 ProjectDataSize;
        public Int16 Dummy1;
        public VERSION_NO_STRUCT VersionNo;
        public uint UserDataSize;
        public VERSION_FOR_NV4 VersionForNV4;
        public byte OIType;
        public byte Model;
        public byte Protocol1;
        public byte Manufacturer;
        public byte Protocol2;
        public byte HostIFDriverCommunicationType;
        public byte ScreenDirection;
        public byte Dummy3;

        /// <summary>
        /// The nested version structs are left at their default values, and OIType starts at 13.
        /// </summary>
        public PROJECTCONFIGURERANGE_STRUCT(bool test)
        {
            ProjectDataSize = 0;
            Dummy1 = 0;
            VersionNo = new VERSION_NO_STRUCT();
            UserDataSize = 0;
            VersionForNV4 = new VERSION_FOR_NV4();
            OIType = 13; // HMIWinO2
            Model = 0;
            Protocol1 = 0;
            Manufacturer = 0;
            Protocol2 = 0;
            HostIFDriverCommunicationType = 0;
            ScreenDirection = 0;
            Dummy3 = 0;
        }

        /// <summary>
        /// Copies every field; the nested structs are copied by value through assignment.
        /// </summary>
        public PROJECTCONFIGURERANGE_STRUCT(PROJECTCONFIGURERANGE_STRUCT a_ProjectCongRangeStruct)
        {
            ProjectDataSize = a_ProjectCongRangeStruct.ProjectDataSize;
            Dummy1 = a_ProjectCongRangeStruct.Dummy1;
            VersionNo = a_ProjectCongRangeStruct.VersionNo;
            UserDataSize = a_ProjectCongRangeStruct.UserDataSize;
            VersionForNV4 = a_ProjectCongRangeStruct.VersionForNV4;
            OIType = a_ProjectCongRangeStruct.OIType;
            Model = a_ProjectCongRangeStruct.Model;
            Protocol1 = a_ProjectCongRangeStruct.Protocol1;
            Manufacturer = a_ProjectCongRangeStruct.Manufacturer;
            Protocol2 = a_ProjectCongRangeStruct.Protocol2;
            HostIFDriverCommunicationType = a_ProjectCongRangeStruct.HostIFDriverCommunicationType;
            ScreenDirection = a_ProjectCongRangeStruct.ScreenDirection;
            Dummy3 = a_ProjectCongRangeStruct.Dummy3;
        }
    }
    /// <summary>
    /// Values of a system range, including two device structs. The bool constructor sets the
    /// defaults shown, such as screen number form, 32-dot font, default screen 1, touch sound on
    /// and date format 1.
    /// </summary>
    public struct SYSTEMRANGE_STRUCT
    {
        public Int16 AutoBackLightOffTime;
        public Int16 StartTime;
        public Int16 Reserve;
        public byte ScreenNoForm;
        public byte Use32DotsFont;
        public Int16 DefaultScreen;
        public byte TouchSound;
        public byte LightONWithScreenChanging;
        public DEVICE_STRUCT TouchSoundControlDevice;
        public byte BlinkingCycle;
        public byte OSCountryCode;
        public byte SysLangDateFormat;
        public byte AvoidWrongOperationWithTouch;
        public byte Enable2PtPush;
        public byte BatteryMessage;
        public Int16 HalveBackLightTime;
        public int WatchTime;
        public DEVICE_STRUCT WatchDevice;

        public SYSTEMRANGE_STRUCT(bool test)
        {
            AutoBackLightOffTime = 0;
            StartTime = 0;
            Reserve = 0;
            ScreenNoForm = 0x01;
            Use32DotsFont = 0x01;
            DefaultScreen = 0x01;
            TouchSound = 0x01;
            LightONWithScreenChanging = 0x00;
            TouchSoundControlDevice = new DEVICE_STRUCT(true);
            BlinkingCycle = 0x00;
            OSCountryCode = 0x00;
            SysLangDateFormat = 0x01;
            AvoidWrongOperationWithTouch = 0x00;
            Enable2PtPush = 0x00;
            BatteryMessage = 0x00;
            HalveBackLightTime = 0;
            WatchTime = 0;
            WatchDevice = new DEVICE_STRUCT(true);
        }

        /// <summary>
        /// A member-wise copy: the device structs are copied by assignment, so they are only as
        /// deep as DEVICE_STRUCT's own fields.
        /// </summary>
        public SYSTEMRANGE_STRUCT(SYSTEMRANGE_STRUCT a_SystemRangeStruct)
        {
            AutoBackLightOffTime = a_SystemRangeStruct.AutoBackLightOffTime;
            StartTime = a_SystemRangeStruct.StartTime;
            Reserve = a_SystemRangeStruct.Reserve;
            ScreenNoForm = a_SystemRangeStruct.ScreenNoForm;
            Use32DotsFont = a_SystemRangeStruct.Use32DotsFont;
            DefaultScreen = a_SystemRangeStruct.DefaultScreen;
            TouchSound = a_SystemRangeStruct.TouchSound;
            LightONWithScreenChanging = a_SystemRangeStruct.LightONWithScreenChanging;
            TouchSoundControlDevice = a_SystemRangeStruct.TouchSoundControlDevice;
            BlinkingCycle = a_SystemRangeStruct.BlinkingCycle;
            OSCountryCode = a_SystemRangeStruct.OSCountryCode;
            SysLangDateFormat = a_SystemRangeStruct.SysLangDateFormat;
            AvoidWrongOperationWithTouch = a_SystemRangeStruct.AvoidWrongOperationWithTouch;
            Enable2PtPush = a_SystemRangeStruct.Enable2PtPush;
            BatteryMessage = a_SystemRangeStruct.BatteryMessage;
            HalveBackLightTime = a_SystemRangeStruct.HalveBackLightTime;
            WatchTime = a_SystemRangeStruct.WatchTime;
            WatchDevice = a_SystemRangeStruct.WatchDevice;
        }

        /// <summary>
        /// Returns a boxed copy made through the copy constructor, so later changes to the copy do
        /// not affect this instance.
        /// </summary>
        public object Clone()
        {
            SYSTEMRANGE_STRUCT systemRangeStruct = new SYSTEMRANGE_STRUCT(this);
            return systemRangeStruct;
        }
    }

    /// <summary>
    /// Serializable backup of one trigger with its condition text, comment, their sizes, compiled
    /// bytes and an ID.
    /// </summary>
    [Serializable]
    public struct TRIGGERDATA_LIBBACKUP : ITriggerData
    {
        public TRIGGER_INFO triggerInfo;
        public TRIGGERDATA triggerData;
        public string conditionText;
        public string conditionComment;
        public short conditionTextSize;
        public short conditionCommentSize;
        public List<byte> binaryCodeList;
        public ulong triggerID;

        /// <summary>
        /// binaryCodeList gets a new list, so the copy never shares the source's list, and a null
        /// source list becomes an empty list. The nested trigger values go through their own
        /// copying constructors.
        /// </summary>
        public TRIGGERDATA_LIBBACKUP(TRIGGERDATA_LIBBACKUP data)
        {
            triggerInfo = new TRIGGER_INFO(data.triggerInfo);
            triggerData = new TRIGGERDATA(data.triggerData);
            if (data.binaryCodeList != null)
                binaryCodeList = new List<byte>(data.binaryCodeList);
            else
                binaryCodeList = new List<byte>();
            conditionText = data.conditionText;
            conditionComment = data.conditionComment;
            conditionTextSize = data.conditionTextSize;
            conditionCommentSize = data.conditionCommentSize;
            triggerID = data.triggerID;
        }
    }

    /// <summary>
    /// A trigger description: a device or literal values, a type byte, an option byte and a data
    /// type.
    /// </summary>
    [Serializable]
    public struct TRIGGERDATA
    {
        public TRIGGER_DEVICE_VALUE TriggerDeviceOrValue;
        public byte TriggerType;
        public byte ByOption;
        public short DataType;

        /// <summary>
        /// The default TriggerType is 3, and the device-or-value part starts with a zeroed
        /// two-element array.
        /// </summary>
        public TRIGGERDATA(bool test)
        {
            TriggerDeviceOrValue = new TRIGGER_DEVICE_VALUE(false);
            TriggerType = 0x03;
            ByOption = 0x00;
            DataType = 0x00;
        }

        /// <summary>
        /// TriggerDeviceOrValue is assigned directly, so the copy and the source share the same
        /// ValueArray array instance.
        /// </summary>
        public TRIGGERDATA(TRIGGERDATA a_TriggerData)
        {
            ByOption = a_TriggerData.ByOption;
            TriggerType = a_TriggerData.TriggerType;
            DataType = a_TriggerData.DataType;
            TriggerDeviceOrValue = a_TriggerData.TriggerDeviceOrValue;
        }

        /// <summary>
        /// Returns a boxed copy built by the copy constructor, with the same shallow handling of
        /// ValueArray.
        /// </summary>
        public object Clone()
        {
            TRIGGERDATA triggerData = new TRIGGERDATA(this);
            return triggerData;
        }
    }

    /// <summary>
    /// Uses an explicit field layout with a declared size of 8 bytes and ValueArray marshalled as a
    /// fixed two-element array.
    /// </summary>
    [Serializable]
    [StructLayout(LayoutKind.Explicit, Size = 8)]
    public struct TRIGGER_DEVICE_VALUE
    {
        [FieldOffset(0)]public DEVICE_STRUCT DeviceStruct;
        [FieldOffset(8)][MarshalAs(UnmanagedType.ByValArray, SizeConst = 2)] public int[] ValueArray;

        /// <summary>
        /// The bool argument is ignored; this constructor builds a default device struct and a
        /// two-element array holding zeros.
        /// </summary>
        public TRIGGER_DEVICE_VALUE(bool test)
        {
            DeviceStruct = new DEVICE_STRUCT();
            ValueArray = new int[2];
            for (int i = 0; i < ValueArray.Length; i++)
            {
                ValueArray[i] = 0x00;
            }
        }
    }
}
