/*
 * Converts a go-to-screen button between the editor's component data and a binary record. The
 * component data is a PartObjectComponent whose partDataCDC is read as both GotoScreenButtonCDC
 * and PartLabelCDC. The record follows the PDButtonSO button record, which Write leaves out for
 * multi-function buttons. SetData picks a part ID from the screen command, fills the matching
 * change, open or close action struct, and numbers the part from a per-kind counter in the shared
 * ScreenCountManager. GetData and GetDataForMultiFunctionButton rebuild the command from that part
 * ID and screen number. Read, Write and GetSize walk the same layout and must change together.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindLDR.Globals;

namespace WindOINV3.Serialization.PartObjects
{
    internal class GoToScreenButtonSO : PDButtonSO
    {
        #region Structures

        /// <summary>
        /// Header written right after the button record, in field order: a byte header size, a byte
        /// part ID that selects the action struct, a 16-bit serial part number and a 32-bit current
        /// mode. With default sequential layout the fields sit at offsets 0, 1, 2 and 4, so
        /// Marshal.SizeOf gives 8 bytes, the figure SetData and GetSize add for it.
        /// </summary>
        public struct HEADERRANGE_STRUCT
        {
            public Byte m_byHeaderSize;
            public Byte m_byPartID;
            public Int16 m_nPartNo;
            public Int32 m_iCurrentMode;

            /// <summary>
            /// The flag is not read; calling this constructor rather than
            /// default(HEADERRANGE_STRUCT) gives a header whose part ID is change screen and whose
            /// size is the struct's own size.
            /// </summary>
            public HEADERRANGE_STRUCT( bool dummy )
            {
                // Every field must be assigned before this is passed to Marshal.SizeOf, so the
                // size first gets a placeholder zero and is replaced at the end with 8, the bare
                // header; SetData later recomputes it with the string lengths added.
                m_byHeaderSize = 0;
                m_byPartID = (Byte)ePartID.ePART_GOTOSCREEN_CHANGESCREEN;
                m_nPartNo = 0;
                m_iCurrentMode = 0;
                m_byHeaderSize = (byte)Marshal.SizeOf( this );
            }

            public HEADERRANGE_STRUCT( HEADERRANGE_STRUCT a_HeaderRangeStruct )
            {
                // MemberwiseClone boxes the struct and returns a boxed copy that the cast unboxes,
                // so the result is a field-by-field copy, the same as assigning the argument.
                this = (HEADERRANGE_STRUCT)a_HeaderRangeStruct.MemberwiseClone();
            }
        };

        /// <summary>
        /// Four-byte action body for change-screen parts: an unsigned screen number followed by a
        /// 16-bit filler that is read and written as stored. The screen number holds either a real
        /// screen or one of the fixed values that SetData writes and the GetData switches map back
        /// to a command.
        /// </summary>
        public struct CHANGESCREENACTIONDATA_RANGE_STRUCT
        {
            public UInt16 m_unScreenNo;
            public Int16 m_nDummy;

            public CHANGESCREENACTIONDATA_RANGE_STRUCT( bool dummy )
            {
                // A fresh change-screen part targets screen 1; an unrecognised screen command in
                // SetData leaves this value, which GetData then reads back as a base-screen switch
                // to screen 1.
                m_unScreenNo = (UInt16)1;
                m_nDummy = 0;
            }

            public CHANGESCREENACTIONDATA_RANGE_STRUCT( CHANGESCREENACTIONDATA_RANGE_STRUCT a_CHANGESCREENACTIONDATA_RANGE_STRUCT )
            {
                this = (CHANGESCREENACTIONDATA_RANGE_STRUCT)a_CHANGESCREENACTIONDATA_RANGE_STRUCT.MemberwiseClone();
            }
        };

        /// <summary>
        /// Eight-byte action body for open-screen parts: signed display X and Y, a signed screen
        /// number, a mode byte whose bits carry the two reference-device checkboxes, and a filler
        /// byte. Write follows it with all three device records.
        /// </summary>
        public struct OPENSCREENACTIONDATA_RANGE_STRUCT
        {
            public Int16 m_nDisplayPoint_X;
            public Int16 m_nDisplayPoint_Y;
            public Int16 m_unScreenNo;
            public Byte m_byMode;
            public Byte m_byDummy;

            public OPENSCREENACTIONDATA_RANGE_STRUCT( bool dummy )
            {
                m_nDisplayPoint_X = 0;
                m_nDisplayPoint_Y = 0;
                // Screen 1 and mode 0 mean both reference-device bits start cleared; within
                // SetData only the popup command writes these bits.
                m_unScreenNo = 1;
                m_byMode = 0;
                m_byDummy = 0;
            }

            public OPENSCREENACTIONDATA_RANGE_STRUCT( OPENSCREENACTIONDATA_RANGE_STRUCT a_OPENSCREENACTIONDATA_RANGE_STRUCT )
            {
                this = (OPENSCREENACTIONDATA_RANGE_STRUCT)a_OPENSCREENACTIONDATA_RANGE_STRUCT.MemberwiseClone();
            }
        };

        /// <summary>
        /// Four-byte action body for close-screen parts: a screen type byte, a mode byte and a
        /// signed screen number; Write follows it with only the first reference device record.
        /// SetData never assigns the screen type, so it keeps the value given at construction or by
        /// Read.
        /// </summary>
        public struct CLOSESCREENACTIONDATA_RANGE_STRUCT
        {
            public Byte m_byScreenType;
            public Byte m_byMode;
            public Int16 m_unScreenNo;

            public CLOSESCREENACTIONDATA_RANGE_STRUCT( bool dummy )
            {
                m_byScreenType = 0;
                m_unScreenNo = 1;
                m_byMode = 0;
            }

            public CLOSESCREENACTIONDATA_RANGE_STRUCT( CLOSESCREENACTIONDATA_RANGE_STRUCT a_CLOSESCREENACTIONDATA_RANGE_STRUCT )
            {
                this = (CLOSESCREENACTIONDATA_RANGE_STRUCT)a_CLOSESCREENACTIONDATA_RANGE_STRUCT.MemberwiseClone();
            }
        };

        #endregion

        #region private

        /// <summary>
        /// This field hides the base class member of the same name: unqualified uses in this class
        /// read the go-to-screen header, while base.m_HeaderRangeStruct in SetPartsLinkData reads
        /// the button record's header.
        /// </summary>
        GoToScreenButtonSO.HEADERRANGE_STRUCT m_HeaderRangeStruct;
        /// <summary>
        /// Of the three action structs, Write, Read and GetSize handle only the one selected by the
        /// header part ID; the other two stay in memory but are not serialized.
        /// </summary>
        GoToScreenButtonSO.CHANGESCREENACTIONDATA_RANGE_STRUCT m_ChangeScreenActionDataRangeStruct;
        GoToScreenButtonSO.OPENSCREENACTIONDATA_RANGE_STRUCT m_OpenScreenActionDataRangeStruct;
        GoToScreenButtonSO.CLOSESCREENACTIONDATA_RANGE_STRUCT m_CloseScreenActionDataRangeStruct;
        /// <summary>
        /// Reference device records. The first is written for open and close parts; the X and Y
        /// records are written only for open parts. SetData fills them only when the matching
        /// checkbox is checked; otherwise they keep the values they already had, the
        /// DEVICE_STRUCT(true) defaults on a new object.
        /// </summary>
        DEVICE_STRUCT m_UseReferenceDeviceStruct;
        DEVICE_STRUCT m_UseReferenceDeviceXStruct;
        DEVICE_STRUCT m_UseReferenceDeviceYStruct;

        /// <summary>
        /// Creates a part with default header and action structs and no source component, so no
        /// serial counter is advanced; part numbers come from SetData, Read or the copy
        /// constructor.
        /// </summary>
        public GoToScreenButtonSO( ScreenCountManager screenCountManager )
        {
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;

            m_HeaderRangeStruct = new HEADERRANGE_STRUCT( true );
            m_ChangeScreenActionDataRangeStruct = new CHANGESCREENACTIONDATA_RANGE_STRUCT( true );
            m_OpenScreenActionDataRangeStruct = new OPENSCREENACTIONDATA_RANGE_STRUCT( true );
            m_CloseScreenActionDataRangeStruct = new CLOSESCREENACTIONDATA_RANGE_STRUCT( true );
            m_UseReferenceDeviceStruct = new DEVICE_STRUCT( true );
            m_UseReferenceDeviceXStruct = new DEVICE_STRUCT( true );
            m_UseReferenceDeviceYStruct = new DEVICE_STRUCT( true );

            ScreenCountManager = screenCountManager;
        }
        public GoToScreenButtonSO( IComponent component, ScreenCountManager screenCountManager, bool isMultiButtonFlag = false, bool isPartLib = false )
             : base( component )
        {
            // Both flags are set before SetData runs: IsMultiButtonFlag picks which name sizes the
            // header, and IsPartLibrary decides whether SetBackupDeviceDataForPartLibrary copies
            // backup data.
            IsPartLibrary = isPartLib;
            SetIsMultiButtonFlag( isMultiButtonFlag );

            m_sPartsName = string.Empty;
            m_sComment = string.Empty;

            m_HeaderRangeStruct = new HEADERRANGE_STRUCT( true );
            m_ChangeScreenActionDataRangeStruct = new CHANGESCREENACTIONDATA_RANGE_STRUCT( true );
            m_OpenScreenActionDataRangeStruct = new OPENSCREENACTIONDATA_RANGE_STRUCT( true );
            m_CloseScreenActionDataRangeStruct = new CLOSESCREENACTIONDATA_RANGE_STRUCT( true );
            m_UseReferenceDeviceStruct = new DEVICE_STRUCT( true );
            m_UseReferenceDeviceXStruct = new DEVICE_STRUCT( true );
            m_UseReferenceDeviceYStruct = new DEVICE_STRUCT( true );

            // The counter manager has to be in place before SetData, which pre-increments its
            // per-kind serial numbers to number this part.
            ScreenCountManager = screenCountManager;
            SetData( component );
        }

        /// <summary>
        /// Only the action struct that matches the copied part ID is taken over. The others keep
        /// their zero defaults, not the values the bool constructors give.
        /// </summary>
        public GoToScreenButtonSO( GoToScreenButtonSO objGoToScreenButtonSO )
        {
            m_HeaderRangeStruct = objGoToScreenButtonSO.m_HeaderRangeStruct;
            m_sPartsName = objGoToScreenButtonSO.m_sPartsName;
            m_sComment = objGoToScreenButtonSO.m_sComment;

            // The part ID copied just above decides which action struct comes along.
            switch ( (ePartID)m_HeaderRangeStruct.m_byPartID )
            {
                case ePartID.ePART_GOTOSCREEN_CHANGESCREEN:
                    m_ChangeScreenActionDataRangeStruct = objGoToScreenButtonSO.m_ChangeScreenActionDataRangeStruct;
                    break;
                case ePartID.ePART_GOTOSCREEN_OPENSCREEN:
                    m_OpenScreenActionDataRangeStruct = objGoToScreenButtonSO.m_OpenScreenActionDataRangeStruct;
                    break;
                case ePartID.ePART_GOTOSCREEN_CLOSESCREEN:
                    m_CloseScreenActionDataRangeStruct = objGoToScreenButtonSO.m_CloseScreenActionDataRangeStruct;
                    break;
            }
            // Device records and the top-left point are copied whatever the part ID; m_ptLeftTop
            // is the display point SetPartsLinkData reports. The counter manager is taken from the
            // source, and copying advances no counter.
            m_UseReferenceDeviceStruct = objGoToScreenButtonSO.m_UseReferenceDeviceStruct;
            m_UseReferenceDeviceXStruct = objGoToScreenButtonSO.m_UseReferenceDeviceXStruct;
            m_UseReferenceDeviceYStruct = objGoToScreenButtonSO.m_UseReferenceDeviceYStruct;
            m_ptLeftTop = objGoToScreenButtonSO.m_ptLeftTop;
            ScreenCountManager = objGoToScreenButtonSO.ScreenCountManager;
        }

        /// <summary>
        /// Fills the base button record, then this record's header, device records and the one
        /// action struct chosen by the screen command, and finally numbers the part. The order
        /// matters: the command switch must decide the part ID before the serial-number switch
        /// reads it, and the open-screen display point must be stored before the second switch
        /// converts it.
        /// </summary>
        public override void SetData( IComponent component )
        {
            // Both casts view the same partDataCDC object. If the component is not a
            // PartObjectComponent, or its data is not of both types, a cast throws
            // InvalidCastException.
            GotoScreenButtonCDC SymbolData = (GotoScreenButtonCDC)( (PartObjectComponent)component ).partDataCDC;
            PartLabelCDC ShapeData = (PartLabelCDC)( (PartObjectComponent)component ).partDataCDC;

            // The button record is filled first, so anything the base sets is in place before the
            // header size below is computed from the part names.
            base.SetData( ref ShapeData, component.LayerOrder );

            // Empty here, to match the second string that Write emits as string.Empty, so its
            // aligned length is counted the same way here and in GetSize.
            string sData1 = string.Empty;

            int nNameLength = 0;
            // Multi-function buttons size the header from m_sPartsName; other buttons use
            // m_sPartsNameForPartsData2, the string Write emits.
            if ( IsMultiButtonFlag )
            {
                nNameLength = Helper.Get4nAlignedTextLength( m_sPartsName );
            }
            else
            {
                nNameLength = Helper.Get4nAlignedTextLength( m_sPartsNameForPartsData2 );
            }
            // Header size is the 8-byte header plus both aligned string lengths. In an unchecked
            // context the cast to byte keeps only the low 8 bits, so a total of 260 would be
            // stored as 4.
            m_HeaderRangeStruct.m_byHeaderSize = (byte)( Marshal.SizeOf( m_HeaderRangeStruct ) + nNameLength + Helper.Get4nAlignedTextLength( sData1 ) );

            // Device info is looked up only for checked boxes. The X and Y devices share the X
            // checkbox, so both are resolved or neither is.
            if ( (eCheckState)SymbolData.CheckUseRefDevice == eCheckState.E_CHECKED )
            {
                SerializationManager.Default.GetDeviceInfo( SymbolData.SUseRefDevice, ref m_UseReferenceDeviceStruct );
            }
            if ( (eCheckState)SymbolData.CheckUseRefDeviceX == eCheckState.E_CHECKED )
            {
                SerializationManager.Default.GetDeviceInfo( SymbolData.SUseRefDeviceX, ref m_UseReferenceDeviceXStruct );
                SerializationManager.Default.GetDeviceInfo( SymbolData.SUseRefDeviceY, ref m_UseReferenceDeviceYStruct );
            }

            // Maps the editor command to a part ID and screen number. Commands without a
            // user-chosen screen store a fixed number that the GetData switches recognise. For
            // example, E_BACK_TO_PREVIOUS_SCREEN writes 65535 into the change struct, and GetData
            // turns a change-screen number of 65535 back into E_BACK_TO_PREVIOUS_SCREEN. A command
            // with no case leaves the part ID and structs as they were.
            switch ( SymbolData.ScreenCommand )
            {
                case eScreenCommand.SCREEN_COMMAND_NAVIGATE_DESIGNATED:
                    m_HeaderRangeStruct.m_byPartID = (Byte)ePartID.ePART_GOTOSCREEN_CHANGESCREEN;
                    m_ChangeScreenActionDataRangeStruct.m_unScreenNo = (UInt16)65534;
                    break;
                case eScreenCommand.E_SWITCH_BASE_SCREEN:
                    m_HeaderRangeStruct.m_byPartID = (Byte)ePartID.ePART_GOTOSCREEN_CHANGESCREEN;
                    // The user's screen number is stored as is and comes back through GetData's
                    // default branch. GetData tests the fixed values first, so a stored 3001,
                    // 65533, 65534 or 65535 reads back as the matching fixed command rather than a
                    // base-screen switch.
                    m_ChangeScreenActionDataRangeStruct.m_unScreenNo = (UInt16)SymbolData.ScreenNo;
                    break;
                case eScreenCommand.E_BACK_TO_PREVIOUS_SCREEN:
                    m_HeaderRangeStruct.m_byPartID = (Byte)ePartID.ePART_GOTOSCREEN_CHANGESCREEN;
                    m_ChangeScreenActionDataRangeStruct.m_unScreenNo = (UInt16)65535;
                    break;
                // Only the popup command stores the user's screen number in the open struct and
                // writes the mode bits, passing each checkbox state to SetBitAtPosition for its
                // own bit. The other open commands leave m_byMode as it was.
                case eScreenCommand.E_OPEN_POPUP_SCREEN:
                    m_HeaderRangeStruct.m_byPartID = (Byte)ePartID.ePART_GOTOSCREEN_OPENSCREEN;
                    m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_X = (Int16)SymbolData.CoordX;
                    m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_Y = (Int16)SymbolData.CoordY;
                    m_OpenScreenActionDataRangeStruct.m_unScreenNo = SymbolData.ScreenNo;
                    bool bitValue = (eCheckState)SymbolData.CheckUseRefDevice == eCheckState.E_CHECKED;
                    BitOperations.SetBitAtPosition( ref m_OpenScreenActionDataRangeStruct.m_byMode, (byte)OpenScreenActionDataModeFlag.USE_REFERENCE_DEVICE, bitValue );
                    bitValue = (eCheckState)SymbolData.CheckUseRefDeviceX == eCheckState.E_CHECKED;
                    BitOperations.SetBitAtPosition( ref m_OpenScreenActionDataRangeStruct.m_byMode, (byte)OpenScreenActionDataModeFlag.USE_REFERENCE_DEVICE_X, bitValue );
                    break;
                // Opening the previous screen uses the fixed number 7000 but keeps the user's
                // coordinates, which the next switch converts.
                case eScreenCommand.SCREEN_COMMAND_OPEN_PREVIOUS:
                    m_HeaderRangeStruct.m_byPartID = (Byte)ePartID.ePART_GOTOSCREEN_OPENSCREEN;
                    m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_X = (Int16)SymbolData.CoordX;
                    m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_Y = (Int16)SymbolData.CoordY;
                    m_OpenScreenActionDataRangeStruct.m_unScreenNo = (Int16)7000;
                    break;
                // The close struct has no coordinates. The reference checkbox becomes the mode
                // byte, which GetData reads back as checked only when it equals 1.
                case eScreenCommand.E_CLOSE_POPUP_SCREEN:
                    m_HeaderRangeStruct.m_byPartID = (Byte)ePartID.ePART_GOTOSCREEN_CLOSESCREEN;
                    m_CloseScreenActionDataRangeStruct.m_unScreenNo = SymbolData.ScreenNo;
                    if ( (eCheckState)SymbolData.CheckUseRefDevice == eCheckState.E_CHECKED )
                    {
                        m_CloseScreenActionDataRangeStruct.m_byMode = (byte)eCloseScreenActionDataMode.USE_REFERENCE_DEVICE;
                    }
                    else
                    {
                        m_CloseScreenActionDataRangeStruct.m_byMode = (byte)eCloseScreenActionDataMode.CORRESPOND_SEQUENTIALLY;
                    }
                    break;
                // Fixed-number close commands set only the part ID and screen number, leaving the
                // mode byte as it was.
                case eScreenCommand.SCREEN_COMMAND_CLOSE_PREVIOUS:
                    m_HeaderRangeStruct.m_byPartID = (Byte)ePartID.ePART_GOTOSCREEN_CLOSESCREEN;
                    m_CloseScreenActionDataRangeStruct.m_unScreenNo = (Int16)7000;
                    break;
                // Print-screen open copies no coordinates, so the display point keeps its previous
                // values, (0, 0) on a new object, and the next switch does not convert it.
                case eScreenCommand.SCREEN_COMMAND_OPEN_PRINT_SCREEN:
                    m_HeaderRangeStruct.m_byPartID = (Byte)ePartID.ePART_GOTOSCREEN_OPENSCREEN;
                    m_OpenScreenActionDataRangeStruct.m_unScreenNo = (Int16)8000;
                    break;
                case eScreenCommand.SCREEN_COMMAND_CLOSE_PRINT_SCREEN:
                    m_HeaderRangeStruct.m_byPartID = (Byte)ePartID.ePART_GOTOSCREEN_CLOSESCREEN;
                    m_CloseScreenActionDataRangeStruct.m_unScreenNo = (Int16)8000;
                    break;
                // Keypad screens use the fixed numbers 7002 and 7001 with user coordinates;
                // GetData's open and close switches match the same numbers.
                case eScreenCommand.SCREEN_COMMAND_OPEN_KEYPAD_SCREEN:
                    m_HeaderRangeStruct.m_byPartID = (Byte)ePartID.ePART_GOTOSCREEN_OPENSCREEN;
                    m_OpenScreenActionDataRangeStruct.m_unScreenNo = (Int16)7002;
                    m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_X = (Int16)SymbolData.CoordX;
                    m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_Y = (Int16)SymbolData.CoordY;
                    break;
                case eScreenCommand.SCREEN_COMMAND_CLOSE_KEYPAD_SCREEN:
                    m_HeaderRangeStruct.m_byPartID = (Byte)ePartID.ePART_GOTOSCREEN_CLOSESCREEN;
                    m_CloseScreenActionDataRangeStruct.m_unScreenNo = (Int16)7002;
                    break;
                case eScreenCommand.SCREEN_COMMAND_OPEN_NUMERIC_KEYPAD_SCREEN:
                    m_HeaderRangeStruct.m_byPartID = (Byte)ePartID.ePART_GOTOSCREEN_OPENSCREEN;
                    m_OpenScreenActionDataRangeStruct.m_unScreenNo = (Int16)7001;
                    m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_X = (Int16)SymbolData.CoordX;
                    m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_Y = (Int16)SymbolData.CoordY;
                    break;
                case eScreenCommand.SCREEN_COMMAND_CLOSE_NUMERIC_KEYPAD_SCREEN:
                    m_HeaderRangeStruct.m_byPartID = (Byte)ePartID.ePART_GOTOSCREEN_CLOSESCREEN;
                    m_CloseScreenActionDataRangeStruct.m_unScreenNo = (Int16)7001;
                    break;
                // Previous-screen navigation uses 65533 and screen-group navigation uses 3001 in
                // the change struct; GetData tests both before its default branch.
                case eScreenCommand.SCREEN_COMMAND_NAVIGATE_PREVIOUS_SCREEN:
                    m_HeaderRangeStruct.m_byPartID = (Byte)ePartID.ePART_GOTOSCREEN_CHANGESCREEN;
                    m_ChangeScreenActionDataRangeStruct.m_unScreenNo = (UInt16)65533;
                    break;
                // Indirection uses 7003 for both opening and closing.
                case eScreenCommand.SCREEN_COMMAND_OPEN_INDIRECTION:
                    m_HeaderRangeStruct.m_byPartID = (Byte)ePartID.ePART_GOTOSCREEN_OPENSCREEN;
                    m_OpenScreenActionDataRangeStruct.m_unScreenNo = (Int16)7003;
                    m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_X = (Int16)SymbolData.CoordX;
                    m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_Y = (Int16)SymbolData.CoordY;
                    break;
                case eScreenCommand.SCREEN_COMMAND_CLOSE_INDIRECTION:
                    m_HeaderRangeStruct.m_byPartID = (Byte)ePartID.ePART_GOTOSCREEN_CLOSESCREEN;
                    m_CloseScreenActionDataRangeStruct.m_unScreenNo = (Int16)7003;
                    break;
                case eScreenCommand.SCREEN_COMMAND_NAVIGATE_DESIGNATED_SCREEN_GROUP:
                    m_HeaderRangeStruct.m_byPartID = (Byte)ePartID.ePART_GOTOSCREEN_CHANGESCREEN;
                    m_ChangeScreenActionDataRangeStruct.m_unScreenNo = (UInt16)3001;
                    break;
                default:
                    break;
            }

            // Converts the stored display point for the open commands that copied user coordinates
            // above. Print-screen open is left out because it copied none. The close-keypad cases
            // do nothing, the same as the default.
            switch ( SymbolData.ScreenCommand )
            {
                case eScreenCommand.E_OPEN_POPUP_SCREEN:
                case eScreenCommand.SCREEN_COMMAND_OPEN_KEYPAD_SCREEN:
                case eScreenCommand.SCREEN_COMMAND_OPEN_INDIRECTION:
                case eScreenCommand.SCREEN_COMMAND_OPEN_PREVIOUS:
                case eScreenCommand.SCREEN_COMMAND_OPEN_NUMERIC_KEYPAD_SCREEN:
                    {
                        // The point is built from the Int16 values already stored, so the
                        // conversion works on the numbers that will be written. The converted
                        // values are cast back to Int16 and keep only their low 16 bits if they
                        // leave that range.
                        Point cPoint = new Point( 0, 0 );
                        cPoint.X = m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_X;
                        cPoint.Y = m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_Y;
                        SerializationManager.Default.GetConvertedCoordinates( ref cPoint );

                        m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_X = (Int16)cPoint.X;
                        m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_Y = (Int16)cPoint.Y;
                    }
                    break;
                case eScreenCommand.SCREEN_COMMAND_CLOSE_KEYPAD_SCREEN:
                    break;
                case eScreenCommand.SCREEN_COMMAND_CLOSE_NUMERIC_KEYPAD_SCREEN:
                    break;
                default:
                    break;
            }

            // The mode is held as a 32-bit value; GetData casts it to short and passes it back
            // through GetCurrentMode.
            m_HeaderRangeStruct.m_iCurrentMode = GetCurrentMode( SymbolData.CurrentMode );
            // Each part kind has its own pre-incremented counter. If a counter starts at 0, the
            // first change-screen, first open-screen and first close-screen parts each get part
            // number 1. The cast to Int16 keeps only the counter's low 16 bits.
            switch ( (ePartID)m_HeaderRangeStruct.m_byPartID )
            {
                case ePartID.ePART_GOTOSCREEN_CHANGESCREEN:
                    m_HeaderRangeStruct.m_nPartNo = (Int16)( ++ScreenCountManager.ChangeScreenCommandSerialNo );
                    break;
                case ePartID.ePART_GOTOSCREEN_OPENSCREEN:
                    m_HeaderRangeStruct.m_nPartNo = (Int16)( ++ScreenCountManager.OpenScreenCommandSerialNo );
                    break;
                case ePartID.ePART_GOTOSCREEN_CLOSESCREEN:
                    m_HeaderRangeStruct.m_nPartNo = (Int16)( ++ScreenCountManager.CloseScreenCommandSerialNo );
                    break;
                default:
                    break;
            }

            // With eActionMode_None the IsAction bit keeps its prior value; Display passes false
            // and Action passes true for that bit. GetData and GetDataForMultiFunctionButton read
            // the bit back.
            if ( (eActionMode)SymbolData.ActionModeForMultiFunction != eActionMode.eActionMode_None )
            {
                switch ( SymbolData.ActionModeForMultiFunction )
                {
                    case eActionMode.eActionMode_Display:
                        BitOperations.SetBitAtPosition( ref z.m_byActionOrViewMode, (byte)ActionOrViewMode.IsAction, false );
                        break;
                    case eActionMode.eActionMode_Action:
                        BitOperations.SetBitAtPosition( ref z.m_byActionOrViewMode, (byte)ActionOrViewMode.IsAction, true );
                        break;
                }
            }
            // Part-library backup data is stored last, from the shape view of the same component
            // data.
            SetBackupDeviceDataForPartLibrary( ShapeData );
        }

        /// <summary>
        /// Builds a new component from the deserialized state. It takes the next
        /// GotoScreenButtonCounter value as entity ID and restores part-library backup data and the
        /// shape through the base. It then rebuilds command, screen number, coordinates, checkboxes
        /// and device addresses from the part ID and its action struct. The counter manager passed
        /// in replaces the one held before.
        /// </summary>
        public override IComponent GetData( ScreenCountManager screenCountManager )
        {
            ScreenCountManager = screenCountManager;

            EntityId = ++ScreenCountManager.GotoScreenButtonCounter;
            PartObjectComponent component = new PartObjectComponent( EntityId, "GOTOSCREENBUTTON" );
            // Both as-casts view the same partDataCDC. Either yields null if the object is not of
            // that type, and the first member access on it would then throw.
            PartLabelCDC ShapeData = component.partDataCDC as PartLabelCDC;
            GotoScreenButtonCDC SymbolData = component.partDataCDC as GotoScreenButtonCDC;
            GetBackupDeviceDataForPartLibrary( ShapeData );

            // The base fills the shape data and reports the layer flag, which becomes the
            // component's layer order.
            LayerOrderFrontBack layerFlg;
            GetData( ref ShapeData, out layerFlg );
            component.LayerOrder = layerFlg;

            SymbolData.EntityType = eEntityType.eEntityType_GotoScreenButton;
            switch ( (ePartID)m_HeaderRangeStruct.m_byPartID )
            {
                // Change-screen parts carry no display point, so the coordinates are zeroed.
                case ePartID.ePART_GOTOSCREEN_CHANGESCREEN:
                    SymbolData.CoordX = 0;
                    SymbolData.CoordY = 0;

                    // Fixed values map back to the commands SetData wrote them for; any other
                    // number is a base-screen switch to that screen. For example, 12 gives
                    // E_SWITCH_BASE_SCREEN with ScreenNo 12, while 65535 gives
                    // E_BACK_TO_PREVIOUS_SCREEN and leaves ScreenNo as the new component holds it.
                    // The cast to short turns numbers above 32767 negative.
                    switch ( m_ChangeScreenActionDataRangeStruct.m_unScreenNo )
                    {
                        case 65534:
                            SymbolData.ScreenCommand = eScreenCommand.SCREEN_COMMAND_NAVIGATE_DESIGNATED;
                            break;
                        case 65535:
                            SymbolData.ScreenCommand = eScreenCommand.E_BACK_TO_PREVIOUS_SCREEN;
                            break;
                        case 65533:
                            SymbolData.ScreenCommand = eScreenCommand.SCREEN_COMMAND_NAVIGATE_PREVIOUS_SCREEN;
                            break;
                        case 3001:
                            SymbolData.ScreenCommand = eScreenCommand.SCREEN_COMMAND_NAVIGATE_DESIGNATED_SCREEN_GROUP;
                            break;
                        default:
                            SymbolData.ScreenCommand = eScreenCommand.E_SWITCH_BASE_SCREEN;
                            SymbolData.ScreenNo = (short)m_ChangeScreenActionDataRangeStruct.m_unScreenNo;
                            break;
                    }

                    break;
                case ePartID.ePART_GOTOSCREEN_OPENSCREEN:
                    // Coordinates are returned as stored, that is, after the conversion SetData
                    // applied; they are not converted back here.
                    SymbolData.CoordX = m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_X;
                    SymbolData.CoordY = m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_Y;

                    switch ( m_OpenScreenActionDataRangeStruct.m_unScreenNo )
                    {
                        case 7000:
                            SymbolData.ScreenCommand = eScreenCommand.SCREEN_COMMAND_OPEN_PREVIOUS;
                            break;
                        case 8000:
                            SymbolData.ScreenCommand = eScreenCommand.SCREEN_COMMAND_OPEN_PRINT_SCREEN;
                            break;
                        case 7002:
                            SymbolData.ScreenCommand = eScreenCommand.SCREEN_COMMAND_OPEN_KEYPAD_SCREEN;
                            break;
                        case 7001:
                            SymbolData.ScreenCommand = eScreenCommand.SCREEN_COMMAND_OPEN_NUMERIC_KEYPAD_SCREEN;
                            break;
                        case 7003:
                            SymbolData.ScreenCommand = eScreenCommand.SCREEN_COMMAND_OPEN_INDIRECTION;
                            break;
                        default:
                            SymbolData.ScreenCommand = eScreenCommand.E_OPEN_POPUP_SCREEN;
                            break;
                    }

                    // ScreenNo gets the stored number for every open command, fixed ones included,
                    // so an open-previous part reports screen 7000.
                    SymbolData.ScreenNo = m_OpenScreenActionDataRangeStruct.m_unScreenNo;

                    if ( eScreenCommand.E_OPEN_POPUP_SCREEN == SymbolData.ScreenCommand )
                    {
                        SymbolData.IsPopupScreenExist = true;
                    }

                    // Both checkboxes are set explicitly from the mode bits, checked or unchecked,
                    // so neither keeps the new component's default.
                    if ( BitOperations.GetBitAtPosition( m_OpenScreenActionDataRangeStruct.m_byMode, (byte)OpenScreenActionDataModeFlag.USE_REFERENCE_DEVICE ) == true )
                    {
                        SymbolData.CheckUseRefDevice = eCheckState.E_CHECKED;
                    }
                    else
                    {
                        SymbolData.CheckUseRefDevice = eCheckState.E_UNCHECKED;
                    }
                    if ( BitOperations.GetBitAtPosition( m_OpenScreenActionDataRangeStruct.m_byMode, (byte)OpenScreenActionDataModeFlag.USE_REFERENCE_DEVICE_X ) == true )
                    {
                        SymbolData.CheckUseRefDeviceX = eCheckState.E_CHECKED;
                    }
                    else
                    {
                        SymbolData.CheckUseRefDeviceX = eCheckState.E_UNCHECKED;
                    }
                    break;
                // The close struct holds no coordinates, so they are taken from z.m_nPoint1X and
                // z.m_nPoint1Y.
                case ePartID.ePART_GOTOSCREEN_CLOSESCREEN:
                    SymbolData.CoordX = z.m_nPoint1X;
                    SymbolData.CoordY = z.m_nPoint1Y;

                    switch ( m_CloseScreenActionDataRangeStruct.m_unScreenNo )
                    {
                        case 7000:
                            SymbolData.ScreenCommand = eScreenCommand.SCREEN_COMMAND_CLOSE_PREVIOUS;
                            break;
                        case 8000:
                            SymbolData.ScreenCommand = eScreenCommand.SCREEN_COMMAND_CLOSE_PRINT_SCREEN;
                            break;
                        case 7002:
                            SymbolData.ScreenCommand = eScreenCommand.SCREEN_COMMAND_CLOSE_KEYPAD_SCREEN;
                            break;
                        case 7001:
                            SymbolData.ScreenCommand = eScreenCommand.SCREEN_COMMAND_CLOSE_NUMERIC_KEYPAD_SCREEN;
                            break;
                        case 7003:
                            SymbolData.ScreenCommand = eScreenCommand.SCREEN_COMMAND_CLOSE_INDIRECTION;
                            break;
                        default:
                            SymbolData.ScreenCommand = eScreenCommand.E_CLOSE_POPUP_SCREEN;
                            break;
                    }

                    SymbolData.ScreenNo = m_CloseScreenActionDataRangeStruct.m_unScreenNo;

                    // Mode 1 means the reference device is checked. For any other value the
                    // checkbox stays as the new component holds it, and close parts never touch
                    // the X checkbox.
                    if ( 1 == m_CloseScreenActionDataRangeStruct.m_byMode )
                    {
                        SymbolData.CheckUseRefDevice = eCheckState.E_CHECKED;
                    }
                    break;
                default:
                    break;
            }

            // Device addresses are rebuilt only for checked boxes, each with the same type string;
            // the X box controls both the X and Y addresses.
            if ( eCheckState.E_CHECKED == SymbolData.CheckUseRefDevice )
            {
                SymbolData.SUseRefDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct( m_UseReferenceDeviceStruct, "WORD_R_RW" );
            }
            if ( eCheckState.E_CHECKED == SymbolData.CheckUseRefDeviceX )
            {
                SymbolData.SUseRefDeviceX = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct( m_UseReferenceDeviceXStruct, "WORD_R_RW" );
                SymbolData.SUseRefDeviceY = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct( m_UseReferenceDeviceYStruct, "WORD_R_RW" );
            }

            SymbolData.CurrentMode = GetCurrentMode( (short)m_HeaderRangeStruct.m_iCurrentMode );

            // One of the two branches always runs, so ActionModeForMultiFunction comes back as
            // Action or Display, never None, even when SetData was given None.
            if ( BitOperations.GetBitAtPosition( z.m_byActionOrViewMode, (int)ActionOrViewMode.IsAction ) )
            {
                SymbolData.ActionModeForMultiFunction = eActionMode.eActionMode_Action;
            }
            else if ( !BitOperations.GetBitAtPosition( z.m_byActionOrViewMode, (int)ActionOrViewMode.IsAction ) )
            {
                SymbolData.ActionModeForMultiFunction = eActionMode.eActionMode_Display;
            }

            // The end points come from the shape data the base filled earlier.
            component.StartPoint = new System.Drawing.Point( ShapeData.ptStart.X, ShapeData.ptStart.Y );
            component.EndPoint = new System.Drawing.Point( ShapeData.ptEnd.X, ShapeData.ptEnd.Y );
            return component;
        }

        /// <param name="a_pPartsLinkData">部品ごとのリンク先情報</param>
        /// <param name="a_uiPartsDataPtr">バイナリデータ先頭ポインタ</param>
        public override void SetPartsLinkData( ref PartsLinkData a_pPartsLinkData, UInt32 a_uiPartsDataPtr )
        {
            // The first entry describes the base button record at a_uiPartsDataPtr, with the plain
            // button's part ID and the base header's part number. Both entries report m_ptLeftTop
            // cut to short.
            a_pPartsLinkData.m_PartsLinkData1Struct.m_byLinkType = (byte)eLinkType.eLINK_TYPE_BUTTON;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_byPartID = (byte)ePartID.ePART_PDBUTTON;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nPartNo = base.m_HeaderRangeStruct.m_nPartNo;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointX = (short)m_ptLeftTop.X;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointY = (short)m_ptLeftTop.Y;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_iPartDataPointer = a_uiPartsDataPtr;

            // This record starts right after the button record, so the second entry points
            // base.GetSize() bytes further. With a pointer of 1000 and a 64-byte button record it
            // points to 1064. The parameter is passed by value, so the caller's pointer does not
            // move.
            a_uiPartsDataPtr += base.GetSize();
            // The second entry carries this record's own part ID and serial number, so the change,
            // open or close kind shows in the link data.
            a_pPartsLinkData.m_PartsLinkData2Struct.m_byLinkType = (byte)eLinkType.eLINK_TYPE_GOTOSCREENBUTTON;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_byPartID = m_HeaderRangeStruct.m_byPartID;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nPartNo = m_HeaderRangeStruct.m_nPartNo;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nDisplayPointX = (short)m_ptLeftTop.X;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nDisplayPointY = (short)m_ptLeftTop.Y;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_iPartDataPointer = a_uiPartsDataPtr;
            return;
        }

        public override UInt32 GetSize()
        {
            // The size is the base record, the 8-byte header, both aligned strings and the action
            // body, plus device records. Change adds 4 bytes, open adds 8 bytes and three device
            // records, and close adds 4 bytes and one device record, matching the order Write
            // emits. A part ID outside the three kinds gives 0.
            UInt32 uiSize = 0;
            string sData1 = string.Empty;
            switch ( (ePartID)m_HeaderRangeStruct.m_byPartID )
            {
                case ePartID.ePART_GOTOSCREEN_CHANGESCREEN:
                    uiSize = (UInt32)( base.GetSize() + Marshal.SizeOf( m_HeaderRangeStruct ) + Helper.Get4nAlignedTextLength( m_sPartsNameForPartsData2 ) + Helper.Get4nAlignedTextLength( sData1 ) + Marshal.SizeOf( m_ChangeScreenActionDataRangeStruct ) );
                    break;
                case ePartID.ePART_GOTOSCREEN_OPENSCREEN:
                    uiSize = (UInt32)( base.GetSize() + Marshal.SizeOf( m_HeaderRangeStruct ) + Helper.Get4nAlignedTextLength( m_sPartsNameForPartsData2 ) + Helper.Get4nAlignedTextLength( sData1 ) + Marshal.SizeOf( m_OpenScreenActionDataRangeStruct ) + Marshal.SizeOf( m_UseReferenceDeviceStruct ) + Marshal.SizeOf( m_UseReferenceDeviceXStruct ) + Marshal.SizeOf( m_UseReferenceDeviceYStruct ) );
                    break;
                case ePartID.ePART_GOTOSCREEN_CLOSESCREEN:
                    uiSize = (UInt32)( base.GetSize() + Marshal.SizeOf( m_HeaderRangeStruct ) + Helper.Get4nAlignedTextLength( m_sPartsNameForPartsData2 ) + Helper.Get4nAlignedTextLength( sData1 ) + Marshal.SizeOf( m_CloseScreenActionDataRangeStruct ) + Marshal.SizeOf( m_UseReferenceDeviceStruct ) );
                    break;
            }
            return uiSize;
        }

        public override void Read( ref BinaryReaderEx br )
        {
            // Reads in Write's order: base record, header fields, the name, then a second string
            // that is read and dropped, then the body for the part ID just read. For an unknown
            // part ID nothing more is read.
            base.Read( ref br );
            m_HeaderRangeStruct.m_byHeaderSize = br.ReadByte();
            m_HeaderRangeStruct.m_byPartID = br.ReadByte();
            m_HeaderRangeStruct.m_nPartNo = br.ReadShort();
            m_HeaderRangeStruct.m_iCurrentMode = br.ReadInt32();
            string sData1 = string.Empty;
            m_sPartsNameForPartsData2 = br.ReadString();
            br.ReadString();

            switch ( (ePartID)m_HeaderRangeStruct.m_byPartID )
            {
                case ePartID.ePART_GOTOSCREEN_CHANGESCREEN:
                    m_ChangeScreenActionDataRangeStruct.m_unScreenNo = br.ReadUShort();
                    m_ChangeScreenActionDataRangeStruct.m_nDummy = br.ReadShort();
                    break;
                case ePartID.ePART_GOTOSCREEN_OPENSCREEN:
                    m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_X = br.ReadShort();
                    m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_Y = br.ReadShort();
                    m_OpenScreenActionDataRangeStruct.m_unScreenNo = br.ReadShort();
                    m_OpenScreenActionDataRangeStruct.m_byMode = br.ReadByte();
                    m_OpenScreenActionDataRangeStruct.m_byDummy = br.ReadByte();
                    m_UseReferenceDeviceStruct = ReadDeviceData( br );
                    m_UseReferenceDeviceXStruct = ReadDeviceData( br );
                    m_UseReferenceDeviceYStruct = ReadDeviceData( br );
                    break;
                case ePartID.ePART_GOTOSCREEN_CLOSESCREEN:
                    m_CloseScreenActionDataRangeStruct.m_byScreenType = br.ReadByte();
                    m_CloseScreenActionDataRangeStruct.m_byMode = br.ReadByte();
                    m_CloseScreenActionDataRangeStruct.m_unScreenNo = br.ReadShort();
                    m_UseReferenceDeviceStruct = ReadDeviceData( br );
                    break;
            }
        }
        public override void Write( ref BinaryWriterEx bw )
        {
            // Multi-function buttons omit the base button record here; every other part writes it
            // first.
            if ( !IsMultiButtonFlag )
            {
                base.Write( ref bw );
            }
            // The header size written is whatever SetData last computed or Read loaded; it is not
            // recomputed here.
            bw.WriteByte( m_HeaderRangeStruct.m_byHeaderSize );
            bw.WriteByte( m_HeaderRangeStruct.m_byPartID );
            bw.WriteShort( m_HeaderRangeStruct.m_nPartNo );
            bw.WriteInt( m_HeaderRangeStruct.m_iCurrentMode );
            // The name is followed by an empty string, the same second string counted as sData1 in
            // SetData and GetSize and skipped by Read.
            bw.WriteString( m_sPartsNameForPartsData2 );
            bw.WriteString( string.Empty );

            // Open parts write all three device records, close parts only the first, and change
            // parts none.
            switch ( (ePartID)m_HeaderRangeStruct.m_byPartID )
            {
                case ePartID.ePART_GOTOSCREEN_CHANGESCREEN:
                    bw.WriteUShort( m_ChangeScreenActionDataRangeStruct.m_unScreenNo );
                    bw.WriteShort( m_ChangeScreenActionDataRangeStruct.m_nDummy );
                    break;
                case ePartID.ePART_GOTOSCREEN_OPENSCREEN:
                    bw.WriteShort( m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_X );
                    bw.WriteShort( m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_Y );
                    bw.WriteShort( m_OpenScreenActionDataRangeStruct.m_unScreenNo );
                    bw.WriteByte( m_OpenScreenActionDataRangeStruct.m_byMode );
                    bw.WriteByte( m_OpenScreenActionDataRangeStruct.m_byDummy );
                    WriteDeviceData( ref bw, m_UseReferenceDeviceStruct );
                    WriteDeviceData( ref bw, m_UseReferenceDeviceXStruct );
                    WriteDeviceData( ref bw, m_UseReferenceDeviceYStruct );
                    break;
                case ePartID.ePART_GOTOSCREEN_CLOSESCREEN:
                    bw.WriteByte( m_CloseScreenActionDataRangeStruct.m_byScreenType );
                    bw.WriteByte( m_CloseScreenActionDataRangeStruct.m_byMode );
                    bw.WriteShort( m_CloseScreenActionDataRangeStruct.m_unScreenNo );
                    WriteDeviceData( ref bw, m_UseReferenceDeviceStruct );
                    break;
            }
        }

        /// <summary>
        /// Registers the base reference device and all three use-reference devices with the read
        /// table whatever the part kind or checkbox state. It then adds the trigger and
        /// visible-condition devices from the trigger manager.
        /// </summary>
        public override void GetData( ReadTableSO readTableSO )
        {
            AddDeviceToReadTable( m_ReferenceDeviceStruct, readTableSO, true, 1, false );
            AddDeviceToReadTable( m_UseReferenceDeviceStruct, readTableSO, true, 1, false );
            AddDeviceToReadTable( m_UseReferenceDeviceXStruct, readTableSO, true, 1, false );
            AddDeviceToReadTable( m_UseReferenceDeviceYStruct, readTableSO, true, 1, false );

            objTriggerConditionManagerSO.SetTriggerDeviceDataForReadTable( readTableSO );
            objTriggerConditionManagerSO.SetVisibleTriggerDeviceDataForReadTable( readTableSO );
        }

        /// <summary>
        /// Only the shape data goes to the base; the action structs and part number are not
        /// touched, unlike SetData. A component that is not a PartObjectComponent makes the member
        /// access throw NullReferenceException.
        /// </summary>
        public void SetDataForMultiFunctionButton( IComponent component )
        {
            PartLabelCDC ShapeData = ( component as PartObjectComponent ).partDataCDC as PartLabelCDC;

            base.SetDataForMultiFunctionButton( ref ShapeData );
        }
        /// <summary>
        /// Same rebuild as GetData, with these differences: the entity ID comes from
        /// GotoScreenCommandCounter, and the shape comes from base.GetDataForMultiFunctionButton.
        /// EntityType and Comment go on the shape view, and the layer order comes from z.layerFlg.
        /// Keep both command-mapping switches in step with GetData and SetData.
        /// </summary>
        public IComponent GetDataForMultiFunctionButton( ScreenCountManager screenCountManager )
        {
            ScreenCountManager = screenCountManager;

            EntityId = ++ScreenCountManager.GotoScreenCommandCounter;
            PartObjectComponent component = new PartObjectComponent( EntityId, "GOTOSCREENBUTTON" );
            PartLabelCDC ShapeData = component.partDataCDC as PartLabelCDC;
            GotoScreenButtonCDC SymbolData = component.partDataCDC as GotoScreenButtonCDC;

            GetBackupDeviceDataForPartLibrary( ShapeData );
            base.GetDataForMultiFunctionButton( ref ShapeData );

            ShapeData.EntityType = eEntityType.eEntityType_GotoScreenButton;
            ShapeData.Comment = m_sComment;

            switch ( (ePartID)m_HeaderRangeStruct.m_byPartID )
            {
                case ePartID.ePART_GOTOSCREEN_CHANGESCREEN:
                    SymbolData.CoordX = 0;
                    SymbolData.CoordY = 0;

                    switch ( m_ChangeScreenActionDataRangeStruct.m_unScreenNo )
                    {
                        case 65534:
                            SymbolData.ScreenCommand = eScreenCommand.SCREEN_COMMAND_NAVIGATE_DESIGNATED;
                            break;
                        case 65535:
                            SymbolData.ScreenCommand = eScreenCommand.E_BACK_TO_PREVIOUS_SCREEN;
                            break;
                        case 65533:
                            SymbolData.ScreenCommand = eScreenCommand.SCREEN_COMMAND_NAVIGATE_PREVIOUS_SCREEN;
                            break;
                        case 3001:
                            SymbolData.ScreenCommand = eScreenCommand.SCREEN_COMMAND_NAVIGATE_DESIGNATED_SCREEN_GROUP;
                            break;
                        default:
                            SymbolData.ScreenCommand = eScreenCommand.E_SWITCH_BASE_SCREEN;
                            SymbolData.ScreenNo = (short)m_ChangeScreenActionDataRangeStruct.m_unScreenNo;
                            break;
                    }

                    break;
                case ePartID.ePART_GOTOSCREEN_OPENSCREEN:
                    SymbolData.CoordX = m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_X;
                    SymbolData.CoordY = m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_Y;

                    switch ( m_OpenScreenActionDataRangeStruct.m_unScreenNo )
                    {
                        case 7000:
                            SymbolData.ScreenCommand = eScreenCommand.SCREEN_COMMAND_OPEN_PREVIOUS;
                            break;
                        case 8000:
                            SymbolData.ScreenCommand = eScreenCommand.SCREEN_COMMAND_OPEN_PRINT_SCREEN;
                            break;
                        case 7002:
                            SymbolData.ScreenCommand = eScreenCommand.SCREEN_COMMAND_OPEN_KEYPAD_SCREEN;
                            break;
                        case 7001:
                            SymbolData.ScreenCommand = eScreenCommand.SCREEN_COMMAND_OPEN_NUMERIC_KEYPAD_SCREEN;
                            break;
                        case 7003:
                            SymbolData.ScreenCommand = eScreenCommand.SCREEN_COMMAND_OPEN_INDIRECTION;
                            break;
                        default:
                            SymbolData.ScreenCommand = eScreenCommand.E_OPEN_POPUP_SCREEN;
                            break;
                    }

                    SymbolData.ScreenNo = m_OpenScreenActionDataRangeStruct.m_unScreenNo;

                    if ( eScreenCommand.E_OPEN_POPUP_SCREEN == SymbolData.ScreenCommand )
                    {
                        SymbolData.IsPopupScreenExist = true;
                    }

                    if ( BitOperations.GetBitAtPosition( m_OpenScreenActionDataRangeStruct.m_byMode, (byte)OpenScreenActionDataModeFlag.USE_REFERENCE_DEVICE ) == true )
                    {
                        SymbolData.CheckUseRefDevice = eCheckState.E_CHECKED;
                    }
                    else
                    {
                        SymbolData.CheckUseRefDevice = eCheckState.E_UNCHECKED;
                    }
                    if ( BitOperations.GetBitAtPosition( m_OpenScreenActionDataRangeStruct.m_byMode, (byte)OpenScreenActionDataModeFlag.USE_REFERENCE_DEVICE_X ) == true )
                    {
                        SymbolData.CheckUseRefDeviceX = eCheckState.E_CHECKED;
                    }
                    else
                    {
                        SymbolData.CheckUseRefDeviceX = eCheckState.E_UNCHECKED;
                    }
                    break;
                case ePartID.ePART_GOTOSCREEN_CLOSESCREEN:
                    SymbolData.CoordX = z.m_nPoint1X;
                    SymbolData.CoordY = z.m_nPoint1Y;

                    switch ( m_CloseScreenActionDataRangeStruct.m_unScreenNo )
                    {
                        case 7000:
                            SymbolData.ScreenCommand = eScreenCommand.SCREEN_COMMAND_CLOSE_PREVIOUS;
                            break;
                        case 8000:
                            SymbolData.ScreenCommand = eScreenCommand.SCREEN_COMMAND_CLOSE_PRINT_SCREEN;
                            break;
                        case 7002:
                            SymbolData.ScreenCommand = eScreenCommand.SCREEN_COMMAND_CLOSE_KEYPAD_SCREEN;
                            break;
                        case 7001:
                            SymbolData.ScreenCommand = eScreenCommand.SCREEN_COMMAND_CLOSE_NUMERIC_KEYPAD_SCREEN;
                            break;
                        case 7003:
                            SymbolData.ScreenCommand = eScreenCommand.SCREEN_COMMAND_CLOSE_INDIRECTION;
                            break;
                        default:
                            SymbolData.ScreenCommand = eScreenCommand.E_CLOSE_POPUP_SCREEN;
                            break;
                    }

                    SymbolData.ScreenNo = m_CloseScreenActionDataRangeStruct.m_unScreenNo;

                    if ( 1 == m_CloseScreenActionDataRangeStruct.m_byMode )
                    {
                        SymbolData.CheckUseRefDevice = eCheckState.E_CHECKED;
                    }
                    break;
                default:
                    break;
            }

            if ( eCheckState.E_CHECKED == SymbolData.CheckUseRefDevice )
            {
                SymbolData.SUseRefDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct( m_UseReferenceDeviceStruct, "WORD_R_RW" );
            }
            if ( eCheckState.E_CHECKED == SymbolData.CheckUseRefDeviceX )
            {
                SymbolData.SUseRefDeviceX = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct( m_UseReferenceDeviceXStruct, "WORD_R_RW" );
                SymbolData.SUseRefDeviceY = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct( m_UseReferenceDeviceYStruct, "WORD_R_RW" );
            }

            SymbolData.CurrentMode = GetCurrentMode( (short)m_HeaderRangeStruct.m_iCurrentMode );

            if ( BitOperations.GetBitAtPosition( z.m_byActionOrViewMode, (int)ActionOrViewMode.IsAction ) )
            {
                SymbolData.ActionModeForMultiFunction = eActionMode.eActionMode_Action;
            }
            else if ( !BitOperations.GetBitAtPosition( z.m_byActionOrViewMode, (int)ActionOrViewMode.IsAction ) )
            {
                SymbolData.ActionModeForMultiFunction = eActionMode.eActionMode_Display;
            }
            component.StartPoint = new System.Drawing.Point( ShapeData.ptStart.X, ShapeData.ptStart.Y );
            component.EndPoint = new System.Drawing.Point( ShapeData.ptEnd.X, ShapeData.ptEnd.Y );
            // A layer flag of 1 gives the front layer; any other value gives the back layer.
            component.LayerOrder = ( z.layerFlg == 1 ) ? LayerOrderFrontBack.FRONT_LAYER : LayerOrderFrontBack.BACK_LAYER;
            return component;
        }

        /// <summary>
        /// Hands the shape view of the component data to base.SetNameForMultiFunctionButton; no
        /// field of this class changes here.
        /// </summary>
        public void SetNameForMultiFunctionButton( IComponent component )
        {
            _ = ( component as PartObjectComponent ).partDataCDC;
            PartLabelCDC ShapeData = ( component as PartObjectComponent ).partDataCDC as PartLabelCDC;

            base.SetNameForMultiFunctionButton( ref ShapeData );
        }

        public override void SetBackupDeviceDataForPartLibrary( CDC.PartDataCDC cdc )
        {
            // Copies data into the trigger manager and keep-device storage only for part-library
            // parts whose data is not marked as a first save; otherwise nothing happens.
            if ( IsPartLibrary && !cdc.IsPartLibFirstSave )
            {
                objTriggerConditionManagerSO.SetInputConditionDataFirPartLibBackup( cdc.InputConditionData );
                objTriggerConditionManagerSO.SetVisibleConditionDataFirPartLibBackup( cdc.VisibleConditionData );
                SetKeepDeviceForPartLibrary( this, cdc.KeepDeviceData );
            }
        }

        public override void GetBackupDeviceDataForPartLibrary( CDC.PartDataCDC cdc )
        {
            // For part-library parts the keep devices and both condition sets are written back
            // into the component data. Each condition result is cast to ITriggerData, so a
            // non-null result of another type throws InvalidCastException.
            if ( IsPartLibrary )
            {
                GetKeepDeviceForPartLibrary( this, ref cdc.KeepDeviceData, "" );
                cdc.InputConditionData = (ITriggerData)objTriggerConditionManagerSO.GetInputConditionDataFirPartLibBackup();
                cdc.VisibleConditionData = (ITriggerData)objTriggerConditionManagerSO.GetVisibleConditionDataFirPartLibBackup();
            }
        }
        #endregion
    }
}
