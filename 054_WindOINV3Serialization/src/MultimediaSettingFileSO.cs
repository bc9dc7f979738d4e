#region Using directives

using System;
using System.Collections.Generic;
using System.IO;
using WindOINV3.Common.HelperClasses;
using WindOINV3.CDC;
using WindOINV3.ProjectDB;
using WindLDR.Globals;
using WindLDR.Globals.Functions;

#endregion


namespace WindOINV3.Serialization
{
    /// <summary>
    /// Reads/Writes the Multimedia configurations to/from the PC Software
    /// </summary>
    public class MultimediaSettingFileSO
    {
        #region Private Variables

        /// <summary>
        /// Binary layout, in write order: size, pad, four version bytes, two reserved UInt32s, four
        /// flag bytes, two bytes and a pad short, three bytes and a pad byte, five UInt16s and a
        /// pad short, four picture UInt16s, four reserved UInt32s, the trigger device block, then
        /// 56 zero bytes. ReadData must follow the same order field for field.
        /// </summary>
        private Int16 audioVideoDataSize;
        private MULTIMEDIA_VERSION version;
        private Byte movieVideoEnable;          // (0 - OFF, 1 - ON)
        private Byte eventRecordEnable;         // (0 - OFF, 1 - ON,  2 - OFF, 3 - ON)
        private Byte eventRecordAutoRestart;    // (0 - OFF, 1 - ON) - NOT USED
        private Byte eventRecordInterruptEnable; // (0 - OFF, 1 - ON)
        private Byte recordInputSource;         // (0 - USB, 1 - AV, 2 - SD)
        private Byte recordOutput;              // (0 - NONE, 1 - TFT, 2 - PANEL) - NOT USED
        private Byte recordImageQuality;        // (0 - LOW, 1 - MIDDLE, 2 - HIGH)
        private Byte frameRate;                 // (0 - EVERY 2 FRAMES, 1 - EVERY FRAME)
        private Byte recordSoundQuality;        // (0 - LOW, 1 - MIDDLE, 2 - HIGH)
        private UInt16 maxRecordFileSize;
        private UInt16 maxRecordFileNumber;
        private UInt16 eventRecordTimeBeforeTrigger;
        private UInt16 eventRecordTimeAfterTrigger;
        private UInt16 inputSignal;             // (0 - VIDEO_COMPOSITE, 1 - CHROMA_S_VIDEO)
        private UInt16 contrast;                // 0 - 255(be default 128), DATA_TYPE_UINT16
        private UInt16 brightness;              // 0 - 255(0 : no brightness, 128 : normal), DATA_TYPE_UINT16
        private UInt16 saturation;              // 0 - 255(0 : monochrome, 128 : normal), DATA_TYPE_UINT16
        private UInt16 HUE;                     // 0 - 255(0 : MURREY, 64 : RED, 128 : NORMAL,192 : YELLOW), DATA_TYPE_UINT16
        private DEVICE_STRUCT eventTriggerDevice;
        private Int32 dummy;                    // 4 bytes

        #endregion


        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public MultimediaSettingFileSO()
        {
            // The constructor values are what get saved for every field that SetData does not set.
            // Only the event target, the two trigger times, the input channel, the video input and
            // the trigger device come from the CDC.
            audioVideoDataSize = 128;
            version = new MULTIMEDIA_VERSION(false);
            movieVideoEnable = (Byte)eCheckState.E_CHECKED;
            eventRecordEnable = (Byte)eCheckState.E_UNCHECKED;
            eventRecordAutoRestart = (Byte)eCheckState.E_UNCHECKED;
            eventRecordInterruptEnable = (Byte)eCheckState.E_UNCHECKED;
            recordInputSource = (Byte)RecordingChannel.RECCHANNEL_USB;
            recordOutput = (Byte)eMultimediaOutput.OUT_NONE;
            recordImageQuality = (Byte)eQuation.Q_HIGH;
            frameRate = (Byte)eFrame.FRAME_EACH;
            recordSoundQuality = (Byte)eQuation.Q_HIGH;
            maxRecordFileSize = 512;
            maxRecordFileNumber = 100;
            eventRecordTimeBeforeTrigger = 0;   // Setting default as zero but UI control value will be set from resource string
            eventRecordTimeAfterTrigger = 0;    // Setting default as zero but UI control value will be set from resource string
            inputSignal = (UInt16)VideoInput.VIDEO_COMPOSITE;
            contrast = 128;
            brightness = 128;
            saturation = 128;
            HUE = 128;
            eventTriggerDevice = new DEVICE_STRUCT();
            dummy = 0;
        }

        #endregion


        #region Public Methods

        /// <summary>
        /// Sets data to write to the destination file type
        /// </summary>
        /// <param name="multimediaCDC">Multimedia Setting CDC</param>
        /// <param name="projectName">Name of the project</param>
        /// <param name="temporaryFolderPath">Destination file folder path</param>
        public void SaveMultimediaSettingFileSO(MultimediaSettingsCDC multimediaCDC, string projectName,
                                                string temporaryFolderPath = "")
        {
            // SetData runs first so the fields hold the CDC values before SaveData writes them.
            SetData(multimediaCDC, projectName);
            FileStream filestream = null;

            string filePath = string.Empty;

            if (string.IsNullOrEmpty(temporaryFolderPath))
            {
                filePath = GlobalFunctions.AppendDirectorySeparator(
                    SerializationManager.Default.TemporaryFolderPath);
            }
            else
            {
                filePath = GlobalFunctions.AppendDirectorySeparator(temporaryFolderPath);
            }

            string fileExtn = ConfigurationDataBase.Default.ProjectData.QueryMovieAndVideoFileExtn();
            filePath = filePath + projectName + "." + fileExtn;

            // Setting the attributes to Normal clears read-only, which would otherwise make the
            // open for write fail.
            if (File.Exists(filePath))
                File.SetAttributes(filePath, FileAttributes.Normal);

            // OpenOrCreate does not truncate an existing file, so the write starts over its first
            // bytes.
            filestream = File.Open(filePath, FileMode.OpenOrCreate, FileAccess.Write);
            SaveData(filestream);
            filestream.Close();
            // Save *.lst file also
            SaveLstFile(multimediaCDC);
        }


        /// <summary>
        /// Sets data to write to the destination file type
        /// </summary>
        /// <param name="multimediaCDC">Multimedia Setting CDC</param>
        /// <param name="projectName">Name of the project</param>
        public void SetData(MultimediaSettingsCDC multimediaCDC, string projectName = "")
        {
            // Event movie/video recording as per UI control settings
            eventRecordEnable = (Byte)(multimediaCDC.UseEventRecording ==
                                       eCheckState.E_CHECKED ? (Byte)multimediaCDC.RecTarget : 0);

            // Setting the value to be set for control 'Pre-trigger rec. time (Duration)'
            eventRecordTimeBeforeTrigger = (UInt16)multimediaCDC.RecTimeBefore;

            // Setting the value to be set for control 'Post-trigger rec. time (Duration)'
            eventRecordTimeAfterTrigger = (UInt16)multimediaCDC.RectTimeAfter;

            // Setting the value to be set for control 'Recording Input'
            recordInputSource = (Byte)multimediaCDC.RecordInputChannel;

            // Setting the value to be set against control 'Video Input'
            inputSignal = (UInt16)(multimediaCDC.VInput);

            // Set device name to save
            SerializationManager.Default.GetDeviceInfo(multimediaCDC.TriggerDeviceName, ref eventTriggerDevice);
        }

        /// <summary>
        /// Saves the data into destination file 
        /// </summary>
        /// <param name="filestream">Destination file stream</param>
        public void SaveData(FileStream filestream)
        {
            BinaryWriterEx binWriter = new BinaryWriterEx(filestream);
            binWriter.Flush();

            // The fixed part from here up to the device block is 64 bytes: a 16-byte header, three
            // 4-byte groups, 8 picture bytes and 16 reserved bytes.
            binWriter.WriteShort(audioVideoDataSize);
            // Padding and reserved slots are written from dummy. The pad writes narrow it to a
            // short or a byte.
            binWriter.WriteShort((Int16)dummy);
            binWriter.Write(version.ver1);
            binWriter.Write(version.ver2);
            binWriter.Write(version.ver3);
            binWriter.Write(version.ver4);
            binWriter.WriteUInt((UInt32)dummy);
            binWriter.WriteUInt((UInt32)dummy);

            binWriter.Write(movieVideoEnable);
            binWriter.Write(eventRecordEnable);
            binWriter.Write(eventRecordAutoRestart);
            binWriter.Write(eventRecordInterruptEnable);

            binWriter.Write(recordInputSource);
            binWriter.Write(recordOutput);
            binWriter.WriteShort((Int16)dummy);

            binWriter.Write(recordImageQuality);
            binWriter.Write(frameRate);
            binWriter.Write(recordSoundQuality);
            binWriter.Write((Byte)dummy);

            binWriter.WriteUShort(maxRecordFileSize);
            binWriter.WriteUShort(maxRecordFileNumber);
            binWriter.WriteUShort(eventRecordTimeBeforeTrigger);
            binWriter.WriteUShort(eventRecordTimeAfterTrigger);
            binWriter.WriteUShort(inputSignal);
            binWriter.WriteShort((Int16)dummy);

            binWriter.WriteUShort(contrast);
            binWriter.WriteUShort(brightness);
            binWriter.WriteUShort(saturation);
            binWriter.WriteUShort(HUE);

            binWriter.WriteUInt((UInt32)dummy);
            binWriter.WriteUInt((UInt32)dummy);
            binWriter.WriteUInt((UInt32)dummy);
            binWriter.WriteUInt((UInt32)dummy);

            // The device block size is set by WriteDeviceData. ReadData must read it back with
            // ReadDeviceData at the same offset.
            SerializationManager.Default.WriteDeviceData(binWriter, eventTriggerDevice);
            // ReadData does not read these 56 trailing bytes back.
            binWriter.Write(new Byte[56]);
            binWriter.Close();
        }

        #endregion


        #region Read Methods

        /// <summary>
        /// Reads multimedia subsetting data from source file and set them into CDC
        /// </summary>
        /// <param name="multimediaCDC">Multimedia Setting CDC</param>
        /// <param name="projectName">Name of the project</param>
        public void ReadMultimediaSettingDataFileSO(MultimediaSettingsCDC multimediaCDC, string projectName)
        {
            FileStream filestream = null;
            string filePath = SerializationManager.Default.TemporaryFolderPath;
            filePath = filePath + Path.DirectorySeparatorChar.ToString();
            string extn = ConfigurationDataBase.Default.ProjectData.QueryMovieAndVideoFileExtn();
            // This must run before the file name is appended, because it works on the folder and
            // the extension separately.
            SerializationManager.Default.CheckIfNecessaryToRenameFile(projectName, filePath, "." + extn);
            filePath = filePath + projectName + "." + extn;

            if (File.Exists(filePath))
                File.SetAttributes(filePath, FileAttributes.Normal);

            // FileMode.Open throws if the file does not exist. There is no fallback to the
            // defaults.
            filestream = File.Open(filePath, FileMode.Open, FileAccess.Read);
            try
            {
                ReadData(filestream);
            }
            finally
            {
                filestream.Close();
            }
            GetData(multimediaCDC);
        }

        /// <summary>
        /// Reads data from source file
        /// </summary>
        /// <param name="filestream">Source file stream</param>
        private void ReadData(FileStream filestream)
        {
            BinaryReaderEx binReader = new BinaryReaderEx(filestream);

            audioVideoDataSize = binReader.ReadShort();
            // Padding and reserved values are read into dummy only to advance the stream. Each
            // read overwrites the previous one.
            dummy = binReader.ReadShort();
            version.ver1 = binReader.ReadByte();
            version.ver2 = binReader.ReadByte();
            version.ver3 = binReader.ReadByte();
            version.ver4 = binReader.ReadByte();
            dummy = (Int32)binReader.ReadUInt();
            dummy = (Int32)binReader.ReadUInt();

            movieVideoEnable = binReader.ReadByte();
            eventRecordEnable = binReader.ReadByte();
            eventRecordAutoRestart = binReader.ReadByte();
            eventRecordInterruptEnable = binReader.ReadByte();

            recordInputSource = binReader.ReadByte();
            recordOutput = binReader.ReadByte();
            dummy = binReader.ReadShort();

            recordImageQuality = binReader.ReadByte();
            frameRate = binReader.ReadByte();
            recordSoundQuality = binReader.ReadByte();
            dummy = binReader.ReadByte();

            maxRecordFileSize = binReader.ReadUShort();
            maxRecordFileNumber = binReader.ReadUShort();
            eventRecordTimeBeforeTrigger = binReader.ReadUShort();
            eventRecordTimeAfterTrigger = binReader.ReadUShort();
            inputSignal = binReader.ReadUShort();
            dummy = binReader.ReadShort();

            contrast = binReader.ReadUShort();
            brightness = binReader.ReadUShort();
            saturation = binReader.ReadUShort();
            HUE = binReader.ReadUShort();

            dummy = (Int32)binReader.ReadUInt();
            dummy = (Int32)binReader.ReadUInt();
            dummy = (Int32)binReader.ReadUInt();
            dummy = (Int32)binReader.ReadUInt();

            // The 56 trailing bytes after the device block are not consumed.
            eventTriggerDevice = SerializationManager.Default.ReadDeviceData(binReader);
        }

        /// <summary>
        /// Maps the property/value read from source file to CDC
        /// </summary>
        /// <param name="multimediaCDC">Multimedia Setting CDC</param>
        private void GetData(MultimediaSettingsCDC multimediaCDC)
        {
            // Set movie/video event recording target
            switch (eventRecordEnable)
            {
                // Any byte other than 0, 1 or 3, including the 2 listed in the field comment,
                // leaves UseEventRecording and RecTarget unchanged on the CDC.
                case 0: // Both OFF
                    multimediaCDC.UseEventRecording = eCheckState.E_UNCHECKED;
                    multimediaCDC.RecTarget = RecordingTarget.RECTARGET_SD;
                    break;
                // Byte 0 is read back with the SD target, so the target chosen before recording
                // was turned off is not kept.
                case 1: // USB ON
                    multimediaCDC.UseEventRecording = eCheckState.E_CHECKED;
                    multimediaCDC.RecTarget = RecordingTarget.RECTARGET_USB;
                    break;
                case 3: // SD Card ON
                    multimediaCDC.UseEventRecording = eCheckState.E_CHECKED;
                    multimediaCDC.RecTarget = RecordingTarget.RECTARGET_SD;
                    break;
            }

            // Setting the value against control 'Pre-trigger rec. time (Duration)'
            multimediaCDC.RecTimeBefore = (Int16)eventRecordTimeBeforeTrigger;

            // Setting the value against control 'Post-trigger rec. time (Duration)'
            multimediaCDC.RectTimeAfter = (Int16)eventRecordTimeAfterTrigger;

            // Setting the value against control 'Video Input'
            multimediaCDC.VInput = (inputSignal == (UInt16)VideoInput.VIDEO_COMPOSITE ?
                                    VideoInput.VIDEO_COMPOSITE : VideoInput.CHROMA_S_VIDEO);

            // Get device name 
            multimediaCDC.TriggerDeviceName =
                SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(eventTriggerDevice, "ALL");

            // Setting the value to be set for control 'Recording Input'
            multimediaCDC.RecordInputChannel = (RecordingChannel)recordInputSource;

            // Fill file paths from the movie list file
            string lstPath = SerializationManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + "MLIB" +
                             Path.DirectorySeparatorChar + "movie.lst";

            // If there is no list file, FilePathList keeps whatever it held before.
            if (File.Exists(lstPath))
            {
                // ASCII decoding turns every non-ASCII byte into '?'.
                multimediaCDC.FilePathList = new List<string>(File.ReadAllLines(lstPath, System.Text.Encoding.ASCII));
            }
        }

        /// <summary>
        /// Save file path to movie.lst
        /// </summary>
        /// <param name="multimediaCDC">Multimedia Setting CDC</param>
        private void SaveLstFile(MultimediaSettingsCDC multimediaCDC)
        {
            // A null or empty list deletes any existing movie.lst. Without this, a stale list
            // would be loaded again by GetData.
            if (multimediaCDC.FilePathList != null && multimediaCDC.FilePathList.Count != 0)
            {
                string fileSavePath = SerializationManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar +
                                      "MLIB";

                if (!Directory.Exists(fileSavePath))
                {
                    Directory.CreateDirectory(fileSavePath);
                }

                // Writing as ASCII replaces each non-ASCII character in a path with '?', so such
                // paths do not survive a round trip.
                File.WriteAllLines(fileSavePath + Path.DirectorySeparatorChar + "movie.lst",
                                   multimediaCDC.FilePathList.ToArray(), System.Text.Encoding.ASCII);
            }
            else
            {
                string filePath = SerializationManager.Default.TemporaryFolderPath + Path.DirectorySeparatorChar + "MLIB" +
                                      Path.DirectorySeparatorChar + "movie.lst";

                if (File.Exists(filePath))
                {
                    File.Delete(filePath);
                }
            }
        }

        #endregion
    }
}
