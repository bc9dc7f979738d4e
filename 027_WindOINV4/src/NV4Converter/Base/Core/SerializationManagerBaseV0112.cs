/*
 * Maps this format version's file types, contact parts, button parts and screen files to V0112
 * serialization objects, and defers to the V0111 manager for file types and contact IDs it does
 * not list. Button selection reads bytes from the part's data. It seeks the reader to the part's
 * data pointer, finds the header offset and reads an action-mode byte. For write-style buttons it
 * may also read a key-logic byte, then picks a key, bit or word button object from those values.
 * Button and screen lookups have no fallback to the base manager.
 */
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;
using WindLDR.Globals.Enums;
using WindLDR.Globals.Functions;
using WindOINV3.Common.HelperClasses;
using WindOINV4.NV4Converter.Base.CommInterfaceData;
using WindOINV4.NV4Converter.Core;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Enums;
using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV4.NV4Converter.Base.Core
{
    /// <summary>
    /// SerializationManagerBaseV0112
    /// </summary>
    public class SerializationManagerBaseV0112 : SerializationManagerBaseV0111
    {
        /// <summary>
        /// SerializationManagerBaseV0112
        /// </summary>
        protected SerializationManagerBaseV0112()
        {
            // The constructor is protected, so only the static field or a derived manager builds
            // this class.
            SerializationManagerBase.Default = serializationManagerDefault;
        }
        #region GetSingleSO
        /// <summary>
        /// GetSingleSO
        /// </summary>        
        /// <param name="type"></param>
        /// <param name="projectName"></param>
        /// <returns>FileSerializationObjectBase</returns>
        public override FileSerializationObjectBase GetSingleSO(SOType type, string projectName)
        {
            FileSerializationObjectBase fileSO = null;
            // T2F, Q2F, L2F and M2F are replaced. P2F is not listed, so it still resolves to the
            // V0111 CommInterfaceDataFileSOBaseV0111.
            switch (type)
            {
                case SOType.T2F:
                    fileSO = new ProjectSOBaseV0112();
                    break;
                case SOType.Q2F:
                    fileSO = new Base.CommInterfaceData.NetworkSettingsDataFileSOBaseV0112();
                    break;
                case SOType.L2F:
                    fileSO = new LoggingSettingsDataFileSOBaseV0112();
                    break;
                case SOType.M2F:
                    fileSO = new MessageLibraryDataFileSOBaseV0112();
                    break;
                default:
                    fileSO = base.GetSingleSO(type, projectName);
                    break;
            }
            return fileSO;
        }
        #endregion
        #region CreateSO
        /// <summary>
        /// CreateSOForContactType
        /// </summary>
        /// <param name="partsLinkData"></param>
        /// <param name="br"></param>
        public override PartSerializationObjectBase CreateSOForContactType(PartsLinkDataSOBase partsLinkData, BinaryReaderEx br)
        {
            PartSerializationObjectBase partSO = null;
            // Seven contact IDs are overridden here, including 0x20 and 0x0C. For example, 0x1A is
            // not listed and still yields the V0111 line chart object through base.
            switch (partsLinkData.PartsLinkData2Struct.PartID)
            {
                case 0x13:
                    partSO = new NumericalInputSOBaseV0112();
                    break;
                case 0x12:
                    partSO = new NumericalDisplaySOBaseV0112();
                    break;
                case 0x1F:
                    partSO = new AlarmLogDisplaySOBaseV0112();
                    break;
                case 0x21:
                    partSO = new VideoDisplaySOBaseV0112();
                    break;
                case 0x10:
                    partSO = new PictureDisplaySOBaseV0112();
                    break;
                case 0x0C:
                    partSO = new PilotLampSOBaseV0112();
                    break;
                case 0x20:
                    partSO = new MultiStateLampSOBaseV0112();
                    break;
                default:
                    partSO = base.CreateSOForContactType(partsLinkData, br);
                    break;
            }
            return partSO;
        }
        #region CreateSOForButtonType
        /// <summary>
        /// CreateSOForButtonType
        /// </summary>
        /// <param name="partsLinkData"></param>
        /// <param name="br"></param>
        public override PartSerializationObjectBase CreateSOForButtonType(PartsLinkDataSOBase partsLinkData, BinaryReaderEx br)
        {
            PartSerializationObjectBase partSO = null;

            // Moves the reader to this part's data before the header offset and the action-mode
            // byte are taken.
            br.Seek((int)partsLinkData.PartsLinkData2Struct.PartDataPointer);
            byte headerOffset = GetHeaderOffSet(partsLinkData, br);
            // The action-mode byte is read at one less than the returned header offset. Because
            // headerOffset is a byte, a returned 0 would wrap to 255 here.
            headerOffset--;
            byte actionMode = br.PeekByte(headerOffset);
            // IDs without a case, for example 0x35, leave partSO null and null is returned; this
            // override never calls the base method.
            switch (partsLinkData.PartsLinkData2Struct.PartID)
            {
                case 0x33:
                case 0x38:
                case 0x39:
                    // The call is made through this, so a derived manager's override of
                    // CreateSOForWriteCalButton is the one used.
                    partSO = this.CreateSOForWriteCalButton(partsLinkData, br, headerOffset, actionMode);
                    break;
                case 0x34:
                    // For ID 0x34, bit position 2 of the action-mode byte chooses between bit and
                    // word button; the write-style path below tests position 4 instead.
                    if (WindOINV3.Common.BitOperations.GetBitAtPosition(actionMode, 2))
                    {
                        partSO = new WindOINV4.VersionUpBase.PartObjects.BitButtonSOBaseV0112();
                    }
                    else
                    {
                        partSO = new WindOINV4.VersionUpBase.PartObjects.WordButtonSOBaseV0112();
                    }
                    break;
                case 0x32:
                case 0x46:
                case 0x47:
                    partSO = new WindOINV4.VersionUpBase.PartObjects.GoToScreenButtonSOBaseV0112();
                    break;
                case 0x36:
                    partSO = new WindOINV4.VersionUpBase.PartObjects.ScriptButtonSOBaseV0112();
                    break;
                case 0x48:
                    partSO = new WindOINV4.VersionUpBase.PartObjects.PrintButtonSOBaseV0112();
                    break;
                case 0x6E:
                    partSO = new WindOINV4.VersionUpBase.PartObjects.MultiFunctionButtonSOBaseV0112();
                    break;
            }
            return partSO;
        }
        #endregion
        /// <summary>
        /// CreateSOForWriteCalButton
        /// </summary>
        /// <param name="partsLinkData"></param>
        /// <param name="br"></param>
        /// <param name="headerOffset"></param>
        /// <param name="actionMode"></param>
        protected override PartSerializationObjectBase CreateSOForWriteCalButton(PartsLinkDataSOBase partsLinkData, BinaryReaderEx br, byte headerOffset, byte actionMode)
        {
            PartSerializationObjectBase partSO;
            byte keyLogicActionMode = 0;
            // Only ID 0x33 reads the key-logic byte. For 0x38 and 0x39, keyLogicActionMode stays
            // 0, so they never become key buttons.
            if (partsLinkData.PartsLinkData2Struct.PartID == 0x33)
            {
                // The sum is computed as int before the cast, so a headerOffset of 255 gives 257
                // instead of wrapping.
                keyLogicActionMode = br.PeekByte((uint)(headerOffset + 2));
            }
            // A value of 1 gives a key button whatever the action-mode bits are; any other value
            // falls to the bit 4 test. Example: 0x33 with key byte 2 and bit 4 clear gives a word
            // button.
            if (keyLogicActionMode == 0x01)
            {
                partSO = new WindOINV4.VersionUpBase.PartObjects.KeyButtonSOBaseV0112();
            }
            else
            {
                if (WindOINV3.Common.BitOperations.GetBitAtPosition(actionMode, 4))
                {
                    partSO = new WindOINV4.VersionUpBase.PartObjects.BitButtonSOBaseV0112();
                }
                else
                {
                    partSO = new WindOINV4.VersionUpBase.PartObjects.WordButtonSOBaseV0112();
                }
            }
            return partSO;
        }

        #endregion CreateSOForButtonType

        #region GET SINGLE SO
        /// <summary>
        /// GetSingleSO
        /// </summary>        
        ///<param name="type"></param>
        ///<param name="filePath"></param>
        ///<returns>FileSerializationObjectBase</returns>
        public override ScreenSerializerBase GetSingleScreenSO(SOType type, string filePath)
        {
            ScreenSerializerBase screenSO = null;
            // Only base and popup screens are handled; any other SOType returns null without
            // consulting the base manager.
            switch (type)
            {
                case SOType.BASE_SCREEN:
                    screenSO = new BaseScreenSerializerBaseV0112(filePath);
                    break;
                case SOType.POPUP_SCREEN:
                    screenSO = new PopupScreenSerializerBaseV0112(filePath);
                    break;
            }
            return screenSO;
        }

        #endregion GET SINGLE SO

        /// <summary>
        /// serializationManagerDefault
        /// </summary>
        private static SerializationManagerBaseV0112 serializationManagerDefault = new SerializationManagerBaseV0112();
    }
}
