/*
 * Reads and writes the system range of the project file: a fixed sequence of shorts, bytes, one
 * Int32 and three device records, spread over three structures. The first part fills
 * systemRangeStruct, and the middle part fills the per-instance
 * serialPortConfgRangeStructFromV0303 created in the constructor. The tail fills
 * systemAreaOffSetAddressRangeStruct. WriteSystemRange emits the same fields in the same order
 * that ReadSystemRange consumes them. A field that is added, removed or resized must therefore
 * change in both methods at the same place, or the file will no longer read back.
 */
using System;

using WindOINV3.Common.HelperClasses;
using WindOINV3.Global;

using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.Core
{
    /// <summary>
    /// Object Serialization Class for V0.2.9.3 project file
    /// </summary>
    public class ProjectSOBaseV0303 : ProjectSOBaseV0302
    {
        #region Declarations

        /// <summary>
        /// Held per instance, so constructing another instance does not replace the values this
        /// one has read.
        /// </summary>
        protected SERIALPORT_CONFGRANGE_STRUCT_FROM_V0303 serialPortConfgRangeStructFromV0303;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public ProjectSOBaseV0303()
        {
            // Records the shared manager's VersionNo into oldVersionNo when this instance is
            // built.
            oldVersionNo = SerializationManagerBase.Default.VersionNo;

            // Created before any read, so ReadSystemRange has a structure to assign into, and
            // WriteSystemRange writes the values set here when nothing was read.
            serialPortConfgRangeStructFromV0303 = new SERIALPORT_CONFGRANGE_STRUCT_FROM_V0303(true);
        }

        #endregion

        #region Methods

        #region Overrides

        #region Serialization

        
        /// <summary>
        /// Read System Range 
        /// </summary>
        /// <param name="binaryReader"></param>
        protected override void ReadSystemRange(BinaryReaderEx binaryReader)
        {
            // The bytes before TouchSoundControlDevice total 12: three shorts, two bytes, one
            // short and two bytes (2+2+2+1+1+2+1+1).
            systemRangeStruct.AutoBackLightOffTime = binaryReader.ReadInt16();
            systemRangeStruct.StartTime = binaryReader.ReadInt16();
			systemRangeStruct.Reserve = binaryReader.ReadInt16();
            systemRangeStruct.ScreenNoForm = binaryReader.ReadByte();
            systemRangeStruct.Use32DotsFont = binaryReader.ReadByte();
            systemRangeStruct.DefaultScreen = binaryReader.ReadInt16();
            systemRangeStruct.TouchSound = binaryReader.ReadByte();
            systemRangeStruct.LightONWithScreenChanging = binaryReader.ReadByte();
            // Device records go through the shared manager's ReadDeviceData rather than field by
            // field, so their length is whatever that method consumes.
            systemRangeStruct.TouchSoundControlDevice = SerializationManagerBase.Default.ReadDeviceData(binaryReader, true);
            // Between the touch-sound device and WatchDevice come six single bytes, a short and an
            // Int32, 12 bytes in all.
            systemRangeStruct.BlinkingCycle = binaryReader.ReadByte();
            systemRangeStruct.OSCountryCode = binaryReader.ReadByte();
            systemRangeStruct.SysLangDateFormat = binaryReader.ReadByte();
            systemRangeStruct.AvoidWrongOperationWithTouch = binaryReader.ReadByte();
            systemRangeStruct.Enable2PtPush = binaryReader.ReadByte();
            systemRangeStruct.BatteryMessage = binaryReader.ReadByte();
            systemRangeStruct.HalveBackLightTime = binaryReader.ReadInt16();
            systemRangeStruct.WatchTime = binaryReader.ReadInt32();
            systemRangeStruct.WatchDevice = SerializationManagerBase.Default.ReadDeviceData(binaryReader, true);
            // From here the values belong to the per-instance V0303 structure rather than to
            // systemRangeStruct.
            serialPortConfgRangeStructFromV0303.PictureData = binaryReader.ReadInt16();
            serialPortConfgRangeStructFromV0303.Reserve = binaryReader.ReadInt16();
            serialPortConfgRangeStructFromV0303.KindofTouchsound = binaryReader.ReadByte();
            serialPortConfgRangeStructFromV0303.Dummy1 = binaryReader.ReadByte();
            serialPortConfgRangeStructFromV0303.SoundID = binaryReader.ReadInt16();
            serialPortConfgRangeStructFromV0303.ShowScriptError = binaryReader.ReadByte();
            serialPortConfgRangeStructFromV0303.UseLogoPicture = binaryReader.ReadByte();
            serialPortConfgRangeStructFromV0303.EnableGloveMode = binaryReader.ReadByte();

            // The loop runs once and reads one padding byte. With it, the bytes between
            // WatchDevice and UseSystemArea total 12 (2+2+1+1+2+1+1+1+1), a multiple of 4.
            for (int i = 0; i < 1; i++)
            {
                serialPortConfgRangeStructFromV0303.DummyArr[i] = binaryReader.ReadByte();
            }
            // The last three fields and a device record go to systemAreaOffSetAddressRangeStruct
            // and end the system range.
            systemAreaOffSetAddressRangeStruct.UseSystemArea = binaryReader.ReadByte();
            systemAreaOffSetAddressRangeStruct.SetArea3 = binaryReader.ReadByte();
            systemAreaOffSetAddressRangeStruct.Dummy1 = binaryReader.ReadInt16();
            systemAreaOffSetAddressRangeStruct.DeviceArea1Add = SerializationManagerBase.Default.ReadDeviceData(binaryReader, true);
        }

        /// <summary>
        /// Write System Range 
        /// </summary>
        /// <param name="binaryWriter"></param>
        protected override void WriteSystemRange(BinaryWriterEx binaryWriter)
        {
            // Each call matches the read of the same field in ReadSystemRange. WriteShort,
            // WriteInt and WriteDeviceData pair with ReadInt16, ReadInt32 and ReadDeviceData, and
            // plain Write stands where the reader takes a single byte.
            binaryWriter.WriteShort(systemRangeStruct.AutoBackLightOffTime);
            binaryWriter.WriteShort(systemRangeStruct.StartTime);
            binaryWriter.WriteShort(systemRangeStruct.Reserve);
            binaryWriter.Write(systemRangeStruct.ScreenNoForm);
            binaryWriter.Write(systemRangeStruct.Use32DotsFont);
            binaryWriter.WriteShort(systemRangeStruct.DefaultScreen);
            binaryWriter.Write(systemRangeStruct.TouchSound);
            binaryWriter.Write(systemRangeStruct.LightONWithScreenChanging);
            SerializationManagerBase.Default.WriteDeviceData(binaryWriter, systemRangeStruct.TouchSoundControlDevice);
            binaryWriter.Write(systemRangeStruct.BlinkingCycle);
            binaryWriter.Write(systemRangeStruct.OSCountryCode);
            binaryWriter.Write(systemRangeStruct.SysLangDateFormat);
            binaryWriter.Write(systemRangeStruct.AvoidWrongOperationWithTouch);
            binaryWriter.Write(systemRangeStruct.Enable2PtPush);
            binaryWriter.Write(systemRangeStruct.BatteryMessage);
            binaryWriter.WriteShort(systemRangeStruct.HalveBackLightTime);
            binaryWriter.WriteInt(systemRangeStruct.WatchTime);
            SerializationManagerBase.Default.WriteDeviceData(binaryWriter, systemRangeStruct.WatchDevice);
            binaryWriter.WriteShort(serialPortConfgRangeStructFromV0303.PictureData);
            binaryWriter.WriteShort(serialPortConfgRangeStructFromV0303.Reserve);
            binaryWriter.Write(serialPortConfgRangeStructFromV0303.KindofTouchsound);
            binaryWriter.Write(serialPortConfgRangeStructFromV0303.Dummy1);
            binaryWriter.WriteShort(serialPortConfgRangeStructFromV0303.SoundID);
            binaryWriter.Write(serialPortConfgRangeStructFromV0303.ShowScriptError);
            binaryWriter.Write(serialPortConfgRangeStructFromV0303.UseLogoPicture);
            binaryWriter.Write(serialPortConfgRangeStructFromV0303.EnableGloveMode);

            // Writes the single padding byte that ReadSystemRange consumes, so the device record
            // that follows starts where the reader expects it.
            for (int i = 0; i < 1; i++)
            {
                binaryWriter.Write(serialPortConfgRangeStructFromV0303.DummyArr[i]);
            }
            binaryWriter.Write(systemAreaOffSetAddressRangeStruct.UseSystemArea);
            binaryWriter.Write(systemAreaOffSetAddressRangeStruct.SetArea3);
            binaryWriter.WriteShort(systemAreaOffSetAddressRangeStruct.Dummy1);
            SerializationManagerBase.Default.WriteDeviceData(binaryWriter, systemAreaOffSetAddressRangeStruct.DeviceArea1Add);
        }

        #endregion

        #endregion

        #endregion

    }
}
