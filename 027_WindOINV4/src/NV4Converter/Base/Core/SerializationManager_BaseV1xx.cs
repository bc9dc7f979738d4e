using WindLDR.Globals.Functions;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Enums;
using WindOINV4.VersionUpBase.PartObjects;
using System.IO;

namespace WindOINV4.NV4Converter.Base.Core
{
    //***** BASE V1.8
    /// <summary>
    /// The class define all functions which are used to serialize objects
    /// unserialize objects and reference objects for OI-NV200 with version 1.80 and later.
    /// </summary>
	public class SerializationManagerBaseV180 : SerializationManagerBase
    {
        #region [Constructors]

        /// <summary>
        /// Constructor. Set default instance for static
        /// SerializationManagerBase class.
        /// </summary>
        protected SerializationManagerBaseV180()
        {
            // Root of this chain: sets Default first; each derived constructor then overwrites it.
            SerializationManagerBase.Default = serializationManagerDefault;
        }
        #endregion

        #region [Publics Methods]

        /// <summary>
        /// To create serialization object of part which is set by UserContact.
        /// </summary>
        /// <param name="partsLinkData">PartsLinkData serialization object, contains UserContact is set parts.</param>
        /// <param name="br">Data store serialization object of part.</param>
        /// <returns>Serialization object of parts which is set by UserContact.</returns>
        public override PartSerializationObjectBase CreateSOForContactType(PartsLinkDataSOBase partsLinkData, BinaryReaderEx br)
        {
            PartSerializationObjectBase returnObj = null;

            // Maps each contact-type part ID to its 1.80 reader; later versions override single
            // entries and defer the rest here.
            switch (partsLinkData.PartsLinkData2Struct.PartID)
            {
                case PartId.BAR_CHART:
                    returnObj = new BarChartSOBaseV180();
                    break;
                case PartId.HALF_TONE_LINE_CHART:
                    returnObj = new LineChartSOBaseV180();
                    break;
                case PartId.PIE_CHART:
                    returnObj = new PieChartSOBaseV180();
                    break;
                case PartId.INDICATOR:
                    returnObj = new PilotLampSOBaseV180();
                    break;
                case PartId.MULTISTATE_INDICATOR:
                    returnObj = new MultiStateLampSOBaseV180();
                    break;
                case PartId.MESSAGE_DISPLAY:
                    returnObj = new MessageDisplaySOBaseV180();
                    break;
                case PartId.NUMBER_DISPLAY:
                    returnObj = new NumericalDisplaySOBaseV180();
                    break;
                case PartId.CALENDAR:
                    returnObj = new CalendarSOBaseV180();
                    break;
                case PartId.MSG_SWITCHING_DISPLAY:
                    returnObj = new MessageSwitchingDisplaySOBaseV180();
                    break;
                case PartId.CHARACTERS_INPUT:
                    returnObj = new CharacterInputSOBaseV180();
                    break;
                case PartId.NUMBERS_INPUT:
                    returnObj = new NumericalInputSOBaseV180();
                    break;

                case PartId.METER:
                    returnObj = new MeterSOBaseV180();
                    break;
                case PartId.ALARMLOG_DISPLAY:
                    returnObj = new AlarmLogDisplaySOBaseV180();
                    break;
                case PartId.ALARMLIST_DISPLAY:
                    returnObj = new AlarmListDisplaySOBaseV180();
                    break;
                case PartId.METER_POINTER:
                    returnObj = new PotentiometerSOBaseV180();
                    break;
                case PartId.PICTURE_DISPLAY:
                    returnObj = new PictureDisplaySOBaseV180();
                    break;
                case PartId.SELECTOR_SWITCH:
                    returnObj = new SelectorSwitchSOBaseV180();
                    break;
                case PartId.VIDEO_DISPLAY:
                    returnObj = new VideoDisplaySOBaseV180();
                    break;
                case PartId.WRITE_MATRIX_ELEMENT:
                    // Write-matrix parts are resolved further by reading the part header; see
                    // CreateSOForWriteCommand.
                    returnObj = CreateSOForWriteCommand(partsLinkData, br);
                    break;
                default:
                    returnObj = base.CreateSOForContactType(partsLinkData, br);
                    break;
            }

            return returnObj;
        }

        /// <summary>
        /// Create new object with the same type
        /// </summary>
        /// <param name="type">Designate the object type (serialization from Project, Comm. Interface...)</param>
        /// <param name="projectName">Project file path</param>
        /// <returns>A new object for serializing</returns>
        public override FileSerializationObjectBase GetSingleSO(SOType type, string projectName)
        {
            // Only P2F and T2F are version-specific here; other file types come from the common
            // base.
            FileSerializationObjectBase retObj = null;

            switch (type)
            {
                case SOType.P2F:
                    retObj = new CommInterfaceDataFileSOBaseV180(projectName);
                    break;
                case SOType.T2F:
                    retObj = new ProjectSOBaseV180();
                    break;
                default:
                    retObj = base.GetSingleSO(type, projectName);
                    break;
            }
            return retObj;
        }

        /// <summary>
        /// Create a single screen serializer depending on serialization object type
        /// </summary>
        /// <param name="type">Serialization object type</param>
        /// <param name="filePath">Serialization object file path (*.BMM, *BPP)</param>
        /// <returns>Serialization object of type BASE_SCREEN or POPUP_SCREEN. null if the other types are passed</returns>
        public override ScreenSerializerBase GetSingleScreenSO(SOType type, string filePath)
        {
            // Returns null for any type other than base or popup screen, so callers must check the
            // result.
            ScreenSerializerBase retObj = null;

            switch (type)
            {
                case SOType.BASE_SCREEN:
                    retObj = new BaseScreenSerializerBaseV180(filePath);
                    break;
                case SOType.POPUP_SCREEN:
                    retObj = new PopupScreenSerializerBaseV180(filePath);
                    break;
            }
            return retObj;
        }

        #endregion

        #region [Overriden methods]

        /// <summary>
        /// To create serialization object of Write Calculator Button (Command or Button which uses Write Calculator Contact).
        /// </summary>
        /// <param name="partsLinkData">PartsLinkData serialization object, contains Write Calculator Button information.</param>
        /// <param name="br">Reader of content serialization object of part.</param>
        /// <param name="headerOffset">Offset to header serialization object of part.</param>
        /// <param name="actionMode">Write Calculator Button action mode.</param>
        /// <returns>Write Calculator Button serialization object.</returns>
        protected override PartSerializationObjectBase CreateSOForWriteCalButton(PartsLinkDataSOBase partsLinkData, BinaryReaderEx br, byte headerOffset, byte actionMode)
        {
            // The order of checks matters: operation mode 1 (key button) wins over actionMode bit
            // 4 (bit or word write).
            PartSerializationObjectBase retObjSO;
            byte operationMode = 0;

            // Check command type for V1.9 command is share ID with Base command (ID: 51)
            if (partsLinkData.PartsLinkData2Struct.PartID == PartId.WRITE_MATRIX_ELEMENT)
            {
                // Write value mode
                operationMode = br.PeekByte(headerOffset + 2u);
            }

            // Bit 4 of actionMode set selects a bit button; clear selects a word button.
            if (operationMode == 1)
            {
                retObjSO = new KeyButtonSOBaseV180();
            }
            else if (BitOperations.GetBitAtPosition(actionMode, 4))
            {
                retObjSO = new BitButtonSOBase();
            }
            else
            {
                retObjSO = new WordButtonSOBase();
            }

            return retObjSO;
        }
        /// <summary>
        /// To create serialization object of Write Command  (Command or Button which uses Write Matrix Element Contact).
        /// </summary>
        /// <param name="partsLinkData">PartsLinkData serialization object, contains Write Command  information.</param>
        /// <param name="br">Reader of content serialization object of part.</param>       
        /// <returns>Write Command serialization object.</returns>
        protected override PartSerializationObjectBase CreateSOForWriteCommand(PartsLinkDataSOBase partsLinkData, BinaryReaderEx br)
        {
            // Moves the reader to this part's data, so the stream position is changed for the
            // caller.
            br.Seek((int)partsLinkData.PartsLinkData2Struct.PartDataPointer);
            PartSerializationObjectBase returnObject;
            // First byte of the part data holds the header offset, stored one higher than the
            // offset used by the peeks below. For example, a stored 5 gives offset 4.
            byte headerOffset = br.ReadByte();
            // A stored 0 wraps to 255, because byte arithmetic is unchecked by default.
            --headerOffset;
            //To get the action mode
            byte actionMode = br.PeekByte(headerOffset);
            //To get the operationMode
            byte operationMode = br.PeekByte(headerOffset + 2u);
            // Peeks do not move the stream; the chosen reader starts from the position right after
            // the offset byte.
            if (operationMode == 1)
            {
                returnObject = new KeyCommandSOBaseV180();
            }
            else if (BitOperations.GetBitAtPosition(actionMode, 4))
            {
                returnObject = new BitWriteCommandSOBase();
            }
            else
            {
                returnObject = new WordWriteCommandSOBase();
            }
            return returnObject;

        }
        #endregion
        static SerializationManagerBaseV180 serializationManagerDefault = new SerializationManagerBaseV180();
    }

    //***** V1.9
    /// <summary>
    /// The class define all functions which are used to serialize objects
    /// unserialize objects and reference objects for OI-NV200 with version 1.90 and later.
    /// </summary>
	public class SerializationManagerBaseV190 : SerializationManagerBaseV180
    {
        #region [Constructors]

        /// <summary>
        /// Constructor. Set default instance for static
        /// SerializationManagerBase class.
        /// </summary>
        protected SerializationManagerBaseV190()
        {
            // Publishes this 1.90 instance as the shared Default.
            SerializationManagerBase.Default = serializationManagerDefault;
        }
        #endregion

        #region [Override Method]

        /// <summary>
        /// To create serialization object of part which is set by UserContact.
        /// </summary>
        /// <param name="partsLinkData">PartsLinkData serialization object, contains UserContact is set parts.</param>
        /// <param name="br">Data store serialization object of part.</param>
        /// <returns>Serialization object of parts which is set by UserContact.</returns>
        public override PartSerializationObjectBase CreateSOForContactType(PartsLinkDataSOBase partsLinkData, BinaryReaderEx br)
        {
            PartSerializationObjectBase returnObj = null;

            // Only these three part readers change at 1.90; all others keep their 1.80 readers.
            switch (partsLinkData.PartsLinkData2Struct.PartID)
            {
                case PartId.PICTURE_DISPLAY:
                    returnObj = new PictureDisplaySOBaseV190();
                    break;
                case PartId.CALENDAR:
                    returnObj = new CalendarSOBaseV190();
                    break;
                case PartId.MULTISTATE_INDICATOR:
                    returnObj = new MultiStateLampSOBaseV190();
                    break;
                default:
                    returnObj = base.CreateSOForContactType(partsLinkData, br);
                    break;
            }

            return returnObj;
        }

        /// <summary>
        /// Some times, we only update PICTUREMANAGER.INI file when saving popup and telop
        /// which will impact on Project.dat and PrintSetting.xml file
        /// but the two files are not written, so we need to copy them
        /// from Old project to temporary folder at the project conntainer
        /// </summary>
        public override void CopyNoChangeINIFiles()
        {
            // Trailing separators make the plain string joins below give valid paths.
            string oldBasePath = GlobalFunctions.AppendDirectorySeparator(OldProjectTemporaryPath);
            string newBasePath = GlobalFunctions.AppendDirectorySeparator(TemporaryFolderPath);

            // Each file is moved: copied with overwrite and then deleted from the old temp folder,
            // so a second call finds nothing to copy.
            var oldINIPath = oldBasePath + "PICTUREMANAGER.INI";
            if (File.Exists(oldINIPath))
            {
                File.Copy(oldINIPath, newBasePath + "PICTUREMANAGER.INI", true);
                File.Delete(oldINIPath);
            }
            oldINIPath = oldBasePath + "Project.dat";
            if (File.Exists(oldINIPath))
            {
                File.Copy(oldINIPath, newBasePath + "Project.dat", true);
                File.Delete(oldINIPath);
            }
            // The source file name here is PrintSettings.xml.
            oldINIPath = oldBasePath + "PrintSettings.xml";
            if (File.Exists(oldINIPath))
            {
                File.Copy(oldINIPath, newBasePath + "PrintSettings.xml", true);
                File.Delete(oldINIPath);
            }
        }

        #endregion
        static SerializationManagerBaseV190 serializationManagerDefault = new SerializationManagerBaseV190();
    }
}
