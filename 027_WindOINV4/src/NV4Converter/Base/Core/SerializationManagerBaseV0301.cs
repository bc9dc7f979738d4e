using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Enums;
using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV4.NV4Converter.Base.Core
{
    /// <summary>
    /// The class define all functions which are used to serialize objects
    /// unserialize objects and reference objects for OI-NV200 with version 3.01 and later.
    /// </summary>
	public class SerializationManagerBaseV0301 : SerializationManagerBaseV0300
    {
        #region [Constructors]

        /// <summary>
        /// Constructor. Set default instance for static
        /// SerializationManagerBase class.
        /// </summary>
        protected SerializationManagerBaseV0301()
        {
            // Publishes this 3.01 instance as the shared Default.
            SerializationManagerBase.Default = serializationManagerDefault;
        }
        #endregion

        #region [Override Method]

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
            // A 3.01 key button shares part ID 51 with the base write command, so the byte two
            // past the header offset decides the reader.
            PartSerializationObjectBase retSO;
            byte operationMode = 0;

            // Check command type for V3.01 command is share ID with Base command (ID: 51)
            if (partsLinkData.PartsLinkData2Struct.PartID == PartId.WRITE_MATRIX_ELEMENT)
            {
                // Write value mode
                operationMode = br.PeekByte(headerOffset + 2u);
            }
            // Mode 1 is read only for WRITE_MATRIX_ELEMENT; other part IDs keep mode 0 and go to
            // the base logic.
            if (operationMode == 1)
            {
                retSO = new KeyButtonSOBaseV0301();
            }
            else
            {
                // The base (1.80) version peeks the same byte again and then chooses between bit
                // and word buttons from actionMode bit 4.
                retSO = base.CreateSOForWriteCalButton(partsLinkData, br, headerOffset, actionMode);
            }

            return retSO;
        }

        /// <summary>
        /// Create new object with the same type
        /// </summary>
        /// <param name="type">Designate the object type (serialization from Project, Comm. Interface...)</param>
        /// <param name="projectName">Project file path</param>
        /// <returns>A new object for serializing</returns>
        public override FileSerializationObjectBase GetSingleSO(SOType type, string projectName)
        {
            // Only the project file reader changes at 3.01.
            FileSerializationObjectBase retObj = null;

            switch (type)
            {
                case SOType.T2F:
                    retObj = new ProjectSOBaseV0301();
                    break;
                default:
                    retObj = base.GetSingleSO(type, projectName);
                    break;
            }

            return retObj;
        }
        #endregion
        static SerializationManagerBaseV0301 serializationManagerDefault = new SerializationManagerBaseV0301();
    }
}
