/*
 * Extends the V0114 manager with this format version's objects for contact parts, button parts,
 * screens, text, NMF data and three file types, and adds a factory for a V0115 multi-function
 * button. Contact IDs and file types it does not list go to the base chain, while button and
 * screen lookups are decided entirely here. Button choice follows the same byte-reading scheme as
 * the V0112 manager. It seeks to the part data and derives the action-mode byte. For write-style
 * buttons it then tests a key-logic byte and bit 4.
 */
using WindLDR.Globals.Enums;
using WindOINV3.Common.HelperClasses;
using WindOINV4.NV4Converter.V0115.Core;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Enums;
using WindOINV4.VersionUpBase.PartObjects;
using WindOINV4.VersionUpBase.Shapes;
using TALVINIA.WNV.ExceptionManager.ErrorLogHandler;

namespace WindOINV4.NV4Converter.Base.Core
{
    /// <summary>
    /// SerializationManager
    /// </summary>
    public class SerializationManagerBaseV0115 : SerializationManagerBaseV0114
    {
        /// <summary>
        /// SerializationManager
        /// </summary>
        protected SerializationManagerBaseV0115()
        {
            SerializationManagerBase.Default = serializationManagerDefault;
        }
        #region GetSingleBtnSO
        /// <summary>
        /// Get single MultiFunctionButtonSO
        /// </summary>
        public virtual MultiFunctionButtonSOBaseV0115 GetSingleMultiButtonSOV0115()
        {
            // This is a new virtual method, not an override. It always returns a fresh object, and
            // derived managers can substitute another type.
            return new MultiFunctionButtonSOBaseV0115();
        }
        #endregion
        #region GetSingleTextSO
        public override TextSOBase GetSingleTextSO()
        {
            // Replaces the base text object with a V0115 one, and creates a new instance on every
            // call.
            return new TextSOBaseV0115();
        }
        #endregion
        #region GetSingleNMFSO
        /// <summary>
        /// Get single NMFSO
        /// </summary>
        public override NMFDataFileSOBase GetSingleNMFSO()
        {
            // NMF data follows the same pattern: each call returns a new NMFDataFileSOBaseV0115.
            return new NMFDataFileSOBaseV0115();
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
            // Five contact IDs change here. For example, 0x22 is not listed and still yields the
            // V0114 DataLogDisplaySOBase, and 0x1F yields the V0113 alarm log display.
            switch (partsLinkData.PartsLinkData2Struct.PartID)
            {
                case 0x11:
                    partSO = new CalendarSOBaseV0115();
                    break;
                case 0x20:
                    partSO = new MultiStateLampSOBaseV0115();
                    break;
                case 0x0C:
                    partSO = new PilotLampSOBaseV0115();
                    break;
                case 0x12:
                    partSO = new NumericalDisplaySOBaseV0115();
                    break;
                case 0x13:
                    partSO = new NumericalInputSOBaseV0115();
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

            // Same sequence as in V0112: seek to the part data, take the header offset, then step
            // back one byte for the action-mode byte. A returned offset of 0 wraps to 255.
            br.Seek((int)partsLinkData.PartsLinkData2Struct.PartDataPointer);
            byte headerOffset = GetHeaderOffSet(partsLinkData, br);
            headerOffset--;
            byte actionMode = br.PeekByte(headerOffset);
            // The case list matches V0112, but every object is the V0115 type. Unlisted IDs return
            // null without calling base.
            switch (partsLinkData.PartsLinkData2Struct.PartID)
            {
                case 0x33:
                case 0x38:
                case 0x39:
                    // The call is dispatched virtually, so on a V0201 instance that class's
                    // override runs instead of the one below.
                    partSO = this.CreateSOForWriteCalButton(partsLinkData, br, headerOffset, actionMode);
                    break;
                case 0x34:
                    // This path tests bit position 2, while the write-style path tests position 4.
                    // For example, an action-mode byte with only position 2 set gives a bit button
                    // for 0x34.
                    if (WindOINV3.Common.BitOperations.GetBitAtPosition(actionMode, 2))
                    {
                        partSO = new WindOINV4.VersionUpBase.PartObjects.BitButtonSOBaseV0115();
                    }
                    else
                    {
                        partSO = new WindOINV4.VersionUpBase.PartObjects.WordButtonSOBaseV0115();
                    }
                    break;
                case 0x32:
                case 0x46:
                case 0x47:
                    partSO = new WindOINV4.VersionUpBase.PartObjects.GoToScreenButtonSOBaseV0115();
                    break;
                case 0x36:
                    partSO = new WindOINV4.VersionUpBase.PartObjects.ScriptButtonSOBaseV0115();
                    break;
                case 0x48:
                    partSO = new WindOINV4.VersionUpBase.PartObjects.PrintButtonSOBaseV0115();
                    break;
                case 0x6E:
                    partSO = new WindOINV4.VersionUpBase.PartObjects.MultiFunctionButtonSOBaseV0115();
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
            // The key-logic byte is read for 0x33 only, at headerOffset plus 2. Other write-style
            // IDs keep 0 and go straight to the bit test.
            if (partsLinkData.PartsLinkData2Struct.PartID == 0x33)
            {
                keyLogicActionMode = br.PeekByte((uint)(headerOffset + 2));
            }
            // A key-logic value of 1 selects a key button; 0 or any other value falls through to
            // bit position 4 of the action-mode byte.
            if (keyLogicActionMode == 1)
            {
                partSO = new WindOINV4.VersionUpBase.PartObjects.KeyButtonSOBaseV0115();
            }
            else
            {
                // Example: ID 0x39 with position 4 set yields BitButtonSOBaseV0115; with it clear,
                // it yields WordButtonSOBaseV0115.
                if (WindOINV3.Common.BitOperations.GetBitAtPosition(actionMode, 4))
                {
                    partSO = new WindOINV4.VersionUpBase.PartObjects.BitButtonSOBaseV0115();
                }
                else
                {
                    partSO = new WindOINV4.VersionUpBase.PartObjects.WordButtonSOBaseV0115();
                }
            }
            return partSO;
        }
        #endregion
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
            // P2F, M2F and B2F are replaced. Apart from P2F, B2F is the only one of these given
            // projectName.
            switch (type)
            {                
                case SOType.P2F:
                    fileSO = new CommInterfaceDataFileSOBaseV0115(projectName);
                    break;                
                case SOType.M2F:
                    fileSO = new MessageLibraryDataFileSOBaseV0115();
                    break;
                case SOType.B2F:
                    fileSO = new BitmapDataFileSOBaseV0115(projectName);
                    break;
                default:
                    fileSO = base.GetSingleSO(type, projectName);
                    break;
            }
            return fileSO;
        }
        #endregion
        #region Get Single So
        public override ScreenSerializerBase GetSingleScreenSO(SOType type, string filePath)
        {
            ScreenSerializerBase screenSO = null;
            // Only base and popup screens get objects; any other SOType returns null, because the
            // base manager is not called.
            switch (type)
            {
                case SOType.BASE_SCREEN:
                    screenSO = new BaseScreenSerializerBaseV0115(filePath);
                    break;
                case SOType.POPUP_SCREEN:
                    screenSO = new PopupScreenSerializerBaseV0115(filePath);
                    break;
            }
            return screenSO;
        }
        #endregion
        /// <summary>
        /// serializationManagerDefault
        /// </summary>
        private static SerializationManagerBaseV0115 serializationManagerDefault = new SerializationManagerBaseV0115();
    }
}
