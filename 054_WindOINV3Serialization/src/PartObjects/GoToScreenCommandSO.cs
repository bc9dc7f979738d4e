/*
 * Converts a go-to-screen command part between the editor's GotoScreenButtonCDC component and a
 * packed binary record, in both directions. SetData maps the component's ScreenCommand onto one of
 * three record kinds (change, open or close screen), which the header's part ID selects. It fills
 * that kind's action struct with a screen number, using fixed numbers for built-in windows, and
 * numbers the part from a per-kind counter on the ScreenCountManager. Write, Read and GetSize all
 * branch on the same part ID, so the byte layout, its parsing and its size agree, and GetData
 * decodes the record back into a new component. The part ID must be settled by SetData or Read
 * before Write or GetSize, since it decides which payload and device structs are included.
 */
using System;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using System.Runtime.InteropServices;
using WindLDR;
using System.Drawing;
using WindOINV3.CDC;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Common.Enums;

namespace WindOINV3.Serialization.PartObjects
{
    /// <summary>
    /// Serialized form of a go-to-screen command laid over a contact part from PDContact2SO: the
    /// inherited data comes first, then trigger data, then this class's own header and payload. It
    /// declares its own m_HeaderRangeStruct, which hides the base class's field of the same name;
    /// only SetPartsLinkData reaches the base one, through base.
    /// </summary>
    [Serializable]
    internal class GoToScreenCommandSO : PDContact2SO
    {
        #region struct

        /// <summary>
        /// Fixed 8-byte header with Pack = 1: two bytes, a 16-bit part number and a 32-bit mode,
        /// laid out with no padding. Read and Write handle it field by field in this order, and
        /// GetSize counts it with Marshal.SizeOf.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct HEADERRANGE_STRUCT
        {
            public byte m_byHeaderSize;			//ヘッダサイズ
            public byte m_byPartID;				//パーツID
            public Int16 m_nPartNo;				//パーツ番号
            public Int32 m_iCurrentMode;					//ｶﾚﾝﾄﾓｰﾄﾞ

            /// <summary>
            /// The bool parameter only selects this overload; its value is ignored. Every field is
            /// assigned first so that this is fully assigned when Marshal.SizeOf(this) reads it.
            /// The header size then becomes 8, the struct alone, and SetData later widens it by the
            /// name and comment lengths. The part ID defaults to change screen.
            /// </summary>
            public HEADERRANGE_STRUCT(bool dummy)
            {
                m_byHeaderSize = 0;
                m_byPartID = (byte)SerializationConstants.PARTS_LINK_DATA_CHANGE_SCREEN_COMMAND;
                m_nPartNo = 0;
                m_iCurrentMode = 0;
                m_byHeaderSize = (byte)Marshal.SizeOf(this);
            }

            /// <summary>
            /// MemberwiseClone boxes the argument and returns a boxed copy, which is unboxed and
            /// assigned to this, so the result holds the argument's field values.
            /// </summary>
            public HEADERRANGE_STRUCT(HEADERRANGE_STRUCT a_HeaderRangeStruct)
            {
                this = (HEADERRANGE_STRUCT)a_HeaderRangeStruct.MemberwiseClone();
            }
        }

        /// <summary>
        /// Four-byte payload of a change-screen record: an unsigned screen number plus a 16-bit
        /// filler. SetData and GetData use the values 65533 to 65535 and 3001 as codes for commands
        /// rather than as plain screen numbers.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct CHANGESCREENACTIONDATA_RANGE_STRUCT
        {
            public UInt16 m_unScreenNo;			//画面NO
            public Int16 m_nDummy;				//ダミー

            /// <summary>
            /// The screen number defaults to 1, so a change-screen record that SetData never fills
            /// targets screen 1.
            /// </summary>
            public CHANGESCREENACTIONDATA_RANGE_STRUCT(bool dummy)
            {
                m_unScreenNo = 1;			//画面NO
                m_nDummy = 0;				//ダミー
            }

            /// <summary>
            /// Copies the argument field for field through a boxed MemberwiseClone, as in the
            /// header struct.
            /// </summary>
            public CHANGESCREENACTIONDATA_RANGE_STRUCT(CHANGESCREENACTIONDATA_RANGE_STRUCT a_CHANGESCREENACTIONDATA_RANGE_STRUCT)
            {
                this = (CHANGESCREENACTIONDATA_RANGE_STRUCT)a_CHANGESCREENACTIONDATA_RANGE_STRUCT.MemberwiseClone();
            }
        }

        /// <summary>
        /// Eight-byte payload of an open-screen record: display X and Y, the screen number as a
        /// signed Int16, a mode byte whose bits 0 and 1 carry the two reference-device check boxes,
        /// and a filler byte.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct OPENSCREENACTIONDATA_RANGE_STRUCT
        {
            public Int16 m_nDisplayPoint_X;		//表示座標X
            public Int16 m_nDisplayPoint_Y;		//表示座標Y
            public Int16 m_unScreenNo;			//画面NO
            public byte m_byMode;				//モード
            public byte m_byDummy;				//ダミー

            /// <summary>
            /// Starts with screen 1, zero coordinates and all mode bits clear. SetData sets or
            /// clears bits 0 and 1 one at a time and leaves the other bits as they are here.
            /// </summary>
            public OPENSCREENACTIONDATA_RANGE_STRUCT(bool dummy)
            {
                m_nDisplayPoint_X = 0;				//表示座標X
                m_nDisplayPoint_Y = 0;				//表示座標Y
                m_unScreenNo = 1;					//画面NO
                m_byMode = 0;						//モード
                m_byDummy = 0;						//ダミー
            }

            /// <summary>
            /// Copies the argument field for field through a boxed MemberwiseClone.
            /// </summary>
            public OPENSCREENACTIONDATA_RANGE_STRUCT(OPENSCREENACTIONDATA_RANGE_STRUCT a_OPENSCREENACTIONDATA_RANGE_STRUCT)
            {
                this = (OPENSCREENACTIONDATA_RANGE_STRUCT)a_OPENSCREENACTIONDATA_RANGE_STRUCT.MemberwiseClone();
            }
        }

        /// <summary>
        /// Four-byte payload of a close-screen record: a screen type byte, a mode byte that SetData
        /// sets to exactly 0x01 or 0x00, and the screen number as a signed Int16. Read and Write
        /// handle the fields in this declared order, not in the order the constructor assigns them.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1, CharSet = CharSet.Ansi)]
        public struct CLOSESCREENACTIONDATA_RANGE_STRUCT
        {
            public byte m_byScreenType;		//画面種別
            public byte m_byMode;			//モード
            public Int16 m_unScreenNo;		//画面NO

            /// <summary>
            /// Screen type and mode start at 0 and the screen number at 1. SetData never writes the
            /// screen type, so it stays 0 unless Read loads another value.
            /// </summary>
            public CLOSESCREENACTIONDATA_RANGE_STRUCT(bool dummy)
            {
                m_byScreenType = 0;			//画面種別
                m_unScreenNo = 1;			//画面NO
                m_byMode = 0;				//モード
            }

            /// <summary>
            /// Copies the argument field for field through a boxed MemberwiseClone.
            /// </summary>
            public CLOSESCREENACTIONDATA_RANGE_STRUCT(CLOSESCREENACTIONDATA_RANGE_STRUCT a_CLOSESCREENACTIONDATA_RANGE_STRUCT)
            {
                this = (CLOSESCREENACTIONDATA_RANGE_STRUCT)a_CLOSESCREENACTIONDATA_RANGE_STRUCT.MemberwiseClone();
            }
        }
        #endregion

        #region "Private Variables"

        /// <summary>
        /// Header of this command record. Its part ID decides which of the three action structs
        /// below is live: Read, Write, GetSize, GetData and the copy constructor each consult only
        /// the struct that matches it.
        /// </summary>
        private HEADERRANGE_STRUCT m_HeaderRangeStruct;
        /// <summary>
        /// Only one of these three action structs is meaningful at a time. The other two keep
        /// whatever they held and are neither written nor counted.
        /// </summary>
        private CHANGESCREENACTIONDATA_RANGE_STRUCT m_ChangeScreenActionDataRangeStruct;
        private OPENSCREENACTIONDATA_RANGE_STRUCT m_OpenScreenActionDataRangeStruct;
        private CLOSESCREENACTIONDATA_RANGE_STRUCT m_CloseScreenActionDataRangeStruct;
        /// <summary>
        /// Reference device used by open-screen and close-screen records. SetData fills it only
        /// when CheckUseRefDevice is checked; otherwise it stays at the DEVICE_STRUCT default,
        /// which Write still emits.
        /// </summary>
        private WindLDR.Globals.DEVICE_STRUCT m_UseReferenceDeviceStruct; //使用装置参照
        /// <summary>
        /// The X and Y reference devices travel together: SetData and GetData fill both only under
        /// CheckUseRefDeviceX, and only open-screen records write and count them.
        /// </summary>
        private WindLDR.Globals.DEVICE_STRUCT m_UseReferenceDeviceXStruct; //使用装置参照(X座標)
        private WindLDR.Globals.DEVICE_STRUCT m_UseReferenceDeviceYStruct; //使用装置参照(Y座標)
        /// <summary>
        /// Coordinates that GetData hands to close-screen components. The shown code assigns them
        /// only in the constructors, where they are 0, and in the copy constructor.
        /// </summary>
        private Int16 m_nDisplayPointX;         //表示座標(X)
        private Int16 m_nDisplayPointY;         //表示座標(Y)
        #endregion

        #region constructor
        /// <summary>
        /// Builds an empty command with every struct at its defaults and records the counter
        /// manager. Nothing is taken from a component, so the content comes only from a later Read
        /// or SetData call.
        /// </summary>
        public GoToScreenCommandSO(ScreenCountManager screenCountManager) 
        {
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;
            m_nDisplayPointX = 0;
            m_nDisplayPointY = 0;
            
            m_HeaderRangeStruct = new HEADERRANGE_STRUCT(true);
            m_ChangeScreenActionDataRangeStruct = new CHANGESCREENACTIONDATA_RANGE_STRUCT(true);
            m_OpenScreenActionDataRangeStruct = new OPENSCREENACTIONDATA_RANGE_STRUCT(true);
            m_CloseScreenActionDataRangeStruct = new CLOSESCREENACTIONDATA_RANGE_STRUCT(true);
            m_UseReferenceDeviceStruct = new WindLDR.Globals.DEVICE_STRUCT(true);
            
            m_UseReferenceDeviceXStruct = new WindLDR.Globals.DEVICE_STRUCT(true);
            m_UseReferenceDeviceYStruct = new WindLDR.Globals.DEVICE_STRUCT(true);
            // SetData advances serial counters held on this manager and GetData its entity
            // counter, so it has to be set before either is called.
            ScreenCountManager = screenCountManager;
        }
        
        /// <summary>
        /// Builds the command straight from an editor component. IsPartLibrary is set first because
        /// SetData ends by checking it for the part-library backup. ScreenCountManager is assigned
        /// before SetData because SetData pre-increments one of its serial counters to number the
        /// part.
        /// </summary>
        public GoToScreenCommandSO(IComponent component, ScreenCountManager screenCountManager, bool isPartLib = false) : base(component)
        {
            IsPartLibrary = isPartLib;
            m_sPartsName = string.Empty;
            m_sComment = string.Empty;
            m_nDisplayPointX = 0;
            m_nDisplayPointY = 0;

            // Defaults are reset before SetData, so any struct that SetData leaves untouched, such
            // as the two action structs not chosen, still holds known values.
            m_HeaderRangeStruct = new HEADERRANGE_STRUCT(true);
            m_ChangeScreenActionDataRangeStruct = new CHANGESCREENACTIONDATA_RANGE_STRUCT(true);
            m_OpenScreenActionDataRangeStruct = new OPENSCREENACTIONDATA_RANGE_STRUCT(true);
            m_CloseScreenActionDataRangeStruct = new CLOSESCREENACTIONDATA_RANGE_STRUCT(true);
            m_UseReferenceDeviceStruct = new WindLDR.Globals.DEVICE_STRUCT(true);

            m_UseReferenceDeviceXStruct = new WindLDR.Globals.DEVICE_STRUCT(true);
            m_UseReferenceDeviceYStruct = new WindLDR.Globals.DEVICE_STRUCT(true);
            ScreenCountManager = screenCountManager;
            SetData(component);
        }

        /// <summary>
        /// Copy constructor. The base part is built by its parameterless constructor, so only the
        /// fields assigned here carry over; IsPartLibrary, for example, is not copied.
        /// </summary>
        public GoToScreenCommandSO(GoToScreenCommandSO objGoToScreenCommandSO)
        {
            m_HeaderRangeStruct = objGoToScreenCommandSO.m_HeaderRangeStruct;
            m_sPartsName = objGoToScreenCommandSO.m_sPartsName;
            m_sComment = objGoToScreenCommandSO.m_sComment;

            // Only the action struct matching the part ID is copied. The other action structs keep
            // their default values.
            switch (m_HeaderRangeStruct.m_byPartID)
            {
                case (byte)SerializationConstants.PARTS_LINK_DATA_CHANGE_SCREEN_COMMAND:
                    m_ChangeScreenActionDataRangeStruct = objGoToScreenCommandSO.m_ChangeScreenActionDataRangeStruct;
                    break;
                case (byte)SerializationConstants.PARTS_LINK_DATA_OPEN_SCREEN_COMMAND:
                    m_OpenScreenActionDataRangeStruct = objGoToScreenCommandSO.m_OpenScreenActionDataRangeStruct;
                    break;
                case (byte)SerializationConstants.PARTS_LINK_DATA_CLOSE_SCREEN_COMMAND:
                    m_CloseScreenActionDataRangeStruct = objGoToScreenCommandSO.m_CloseScreenActionDataRangeStruct;
                    break;
            }

            m_UseReferenceDeviceStruct = objGoToScreenCommandSO.m_UseReferenceDeviceStruct;
            m_UseReferenceDeviceXStruct = objGoToScreenCommandSO.m_UseReferenceDeviceXStruct;
            m_UseReferenceDeviceYStruct = objGoToScreenCommandSO.m_UseReferenceDeviceYStruct;
            m_nDisplayPointX = objGoToScreenCommandSO.m_nDisplayPointX;
            m_nDisplayPointY = objGoToScreenCommandSO.m_nDisplayPointY;
            // The left-top point is copied because SetPartsLinkData and GetData place the part
            // from it.
            m_ptLeftTop = objGoToScreenCommandSO.m_ptLeftTop;
            ScreenCountManager = objGoToScreenCommandSO.ScreenCountManager;
        }

        #endregion
        
        #region  Public Methods

        /// <summary>
        /// Parses the record in exactly the order Write emits it: base part, trigger data, the 8
        /// header bytes one field at a time, parts name, comment, then the payload for the part ID
        /// just read. The part ID decides how many bytes follow, so an unrecognized ID reads
        /// nothing after the comment and leaves all action and device structs as they were.
        /// </summary>
        public override void Read(ref BinaryReaderEx br)
        {
            base.Read(ref br);
            objTriggerConditionManagerSO.ReadTriggerData(ref br, "");
            
            // The stored header size is read but not used to skip bytes; the fields after it are
            // located only by the reads that follow.
            m_HeaderRangeStruct.m_byHeaderSize = br.ReadByte();		//ヘッダサイズ
            m_HeaderRangeStruct.m_byPartID = br.ReadByte();			//パーツID
            m_HeaderRangeStruct.m_nPartNo = br.ReadShort();			//パーツ番号
            m_HeaderRangeStruct.m_iCurrentMode = br.ReadInt32();				//ｶﾚﾝﾄﾓｰﾄﾞ

            m_sPartsName = br.ReadString();

            // Reading Comment
            m_sComment = br.ReadString();
            switch (m_HeaderRangeStruct.m_byPartID)
            {
                case (byte)SerializationConstants.PARTS_LINK_DATA_CHANGE_SCREEN_COMMAND:
                    // Read as unsigned so reserved codes up to 65535 arrive intact, matching
                    // WriteUShort in Write.
                    m_ChangeScreenActionDataRangeStruct.m_unScreenNo = br.ReadUShort();	//画面NO
                    m_ChangeScreenActionDataRangeStruct.m_nDummy = br.ReadShort();				//ダミー
                    break;
                // Open-screen records are the only kind followed by three device structs, in the
                // order plain, X, Y. Write and GetSize use the same order and count.
                case (byte)SerializationConstants.PARTS_LINK_DATA_OPEN_SCREEN_COMMAND:
                    {
                        m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_X = br.ReadShort();		//表示座標X
                        m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_Y = br.ReadShort();		//表示座標Y
                        // Open and close screen numbers are signed and read with ReadShort, unlike
                        // the unsigned change-screen number.
                        m_OpenScreenActionDataRangeStruct.m_unScreenNo = br.ReadShort();			//画面NO
                        m_OpenScreenActionDataRangeStruct.m_byMode = br.ReadByte();					//モード
                        m_OpenScreenActionDataRangeStruct.m_byDummy = br.ReadByte();				//ダミー

                        // Read Reference Device
                        m_UseReferenceDeviceStruct = ReadDeviceData(br);

                        
                        // Read Reference Device X Address
                        m_UseReferenceDeviceXStruct = ReadDeviceData(br);

                        // Read Reference Device Y Address
                        m_UseReferenceDeviceYStruct = ReadDeviceData(br);
                    }
                    break;
                // Close-screen records carry one device struct after their 4-byte payload, while
                // change-screen records carry none.
                case (byte)SerializationConstants.PARTS_LINK_DATA_CLOSE_SCREEN_COMMAND:
                    m_CloseScreenActionDataRangeStruct.m_byScreenType = br.ReadByte();			//画面種別
                    m_CloseScreenActionDataRangeStruct.m_byMode = br.ReadByte();					//モード
                    m_CloseScreenActionDataRangeStruct.m_unScreenNo = br.ReadShort();			//画面NO

                    // Read Reference Device
                    m_UseReferenceDeviceStruct = ReadDeviceData(br);
                    break;
            }
        }

        /// <summary>
        /// Emits the record in the order Read parses it, and GetSize counts the same pieces.
        /// Nothing after the comment is written when the part ID matches none of the three kinds,
        /// so SetData or Read has to set the part ID before this is called.
        /// </summary>
        public override void Write(ref BinaryWriterEx bw)
        {
            base.Write(ref bw);
            objTriggerConditionManagerSO.WriteTriggerData(ref bw);
            // The header size written is whatever SetData or Read last stored; after the struct
            // constructor alone it is 8.
            bw.WriteByte(m_HeaderRangeStruct.m_byHeaderSize);		//ヘッダサイズ
            bw.WriteByte(m_HeaderRangeStruct.m_byPartID);			//パーツID
            bw.WriteShort(m_HeaderRangeStruct.m_nPartNo);			//パーツ番号
            bw.WriteInt(m_HeaderRangeStruct.m_iCurrentMode);				//ｶﾚﾝﾄﾓｰﾄﾞ

            bw.WriteString(m_sPartsName);
            bw.WriteString(m_sComment);
            switch (m_HeaderRangeStruct.m_byPartID)
            {
                case (byte)SerializationConstants.PARTS_LINK_DATA_CHANGE_SCREEN_COMMAND:
                    bw.WriteUShort(m_ChangeScreenActionDataRangeStruct.m_unScreenNo);		//画面NO
                    bw.WriteShort(m_ChangeScreenActionDataRangeStruct.m_nDummy);				//ダミー
                    break;
                case (byte)SerializationConstants.PARTS_LINK_DATA_OPEN_SCREEN_COMMAND:
                    {
                        // The field order here has to stay identical to the struct and to Read,
                        // since reordering any write shifts every later byte.
                        bw.WriteShort(m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_X);		//表示座標X
                        bw.WriteShort(m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_Y);		//表示座標Y
                        bw.WriteShort(m_OpenScreenActionDataRangeStruct.m_unScreenNo);			//画面NO
                        bw.WriteByte(m_OpenScreenActionDataRangeStruct.m_byMode);				//モード
                        bw.WriteByte(m_OpenScreenActionDataRangeStruct.m_byDummy);				//ダミー

                        // Write Reference Device
                        WriteDeviceData(ref bw, m_UseReferenceDeviceStruct);

                        // Write Reference Device X 
                        WriteDeviceData(ref bw, m_UseReferenceDeviceXStruct);

                        // Write Reference Device Y
                        WriteDeviceData(ref bw, m_UseReferenceDeviceYStruct);
                    }
                    break;
                case (byte)SerializationConstants.PARTS_LINK_DATA_CLOSE_SCREEN_COMMAND:
                    bw.WriteByte(m_CloseScreenActionDataRangeStruct.m_byScreenType);			//画面種別
                    bw.WriteByte(m_CloseScreenActionDataRangeStruct.m_byMode);				//モード
                    bw.WriteShort(m_CloseScreenActionDataRangeStruct.m_unScreenNo);			//画面NO
                    
                    // Write Reference Device
                    WriteDeviceData(ref bw, m_UseReferenceDeviceStruct);
                    break;
            }
        }

        /// <summary>
        /// Fills this record from a component whose part data must be a GotoScreenButtonCDC; the
        /// direct cast throws InvalidCastException for a non-null object of any other type. The
        /// steps run in a fixed order: base part data, then comment and header size, reference
        /// devices, command mapping, coordinate conversion, trigger and mode, and finally part
        /// numbering, which needs the part ID chosen by the mapping.
        /// </summary>
        public override void SetData(IComponent component)
        {
            GotoScreenButtonCDC gotoScreenButtonCDC = (GotoScreenButtonCDC)((ShapeComponent)(PartObjectComponent)component).partDataCDC;
            PartDataCDC partDataCDC = ((ShapeComponent)(PartObjectComponent)component).partDataCDC;
            // The inherited overload runs first, and the header size below reads m_sPartsName, so
            // it sees whatever this call left there.
            SetData(ref partDataCDC);
            
            m_sComment = gotoScreenButtonCDC.Comment;
            // The header size counts the 8-byte struct plus the 4-byte-aligned name and comment
            // lengths, truncated to a byte. If the helper gave 8 for the name and 12 for the
            // comment, the stored size would be 8 + 8 + 12 = 28. In the default unchecked context,
            // a total of 260 would keep only its low byte, 4.
            m_HeaderRangeStruct.m_byHeaderSize = (byte)(Marshal.SizeOf(m_HeaderRangeStruct) +
                Helper.Get4nAlignedTextLength(m_sPartsName) + Helper.Get4nAlignedTextLength(m_sComment));

            // Device lookups happen only for checked boxes. An unchecked box leaves the struct at
            // its constructor default, which Write still emits for open-screen and close-screen
            // records.
            if (eCheckState.E_CHECKED == gotoScreenButtonCDC.CheckUseRefDevice)
            {
                SerializationManager.Default.GetDeviceInfo(gotoScreenButtonCDC.SUseRefDevice, ref m_UseReferenceDeviceStruct);
            }

            // One check box governs both the X and the Y device.
            if (eCheckState.E_CHECKED == gotoScreenButtonCDC.CheckUseRefDeviceX)
            {
                SerializationManager.Default.GetDeviceInfo(gotoScreenButtonCDC.SUseRefDeviceX, ref m_UseReferenceDeviceXStruct);
                SerializationManager.Default.GetDeviceInfo(gotoScreenButtonCDC.SUseRefDeviceY, ref m_UseReferenceDeviceYStruct);
            }
            // Maps the editor command onto a record kind and a screen number. Built-in windows use
            // fixed numbers shared by open and close records: 7000 message indicator, 7001 decimal
            // input keyboard, 7002 keyboard indicator, 7003 annunciator and 8000 touch switch.
            // GetData maps the same numbers back. A command with no case here changes nothing, so
            // the record keeps its earlier part ID and payload; after construction that is a
            // change-screen record to screen 1.
            switch (gotoScreenButtonCDC.ScreenCommand)
            {
                case eScreenCommand.CancelWindow:
                    m_HeaderRangeStruct.m_byPartID = (byte)SerializationConstants.PARTS_LINK_DATA_CHANGE_SCREEN_COMMAND;
                    // 65534 stands for CancelWindow, and GetData decodes it back through its
                    // UInt16.MaxValue - 1 case.
                    m_ChangeScreenActionDataRangeStruct.m_unScreenNo = UInt16.MaxValue - 1;	//Cancel Window
                    break;
                case eScreenCommand.E_SWITCH_BASE_SCREEN:
                    m_HeaderRangeStruct.m_byPartID = (byte)SerializationConstants.PARTS_LINK_DATA_CHANGE_SCREEN_COMMAND;
                    // The short screen number is reinterpreted as unsigned: 5 stays 5, but -1
                    // would become 65535, the value GetData reads as E_BACK_TO_PREVIOUS_SCREEN.
                    m_ChangeScreenActionDataRangeStruct.m_unScreenNo = (UInt16)gotoScreenButtonCDC.ScreenNo;
                    break;
                case eScreenCommand.E_BACK_TO_PREVIOUS_SCREEN:
                    m_HeaderRangeStruct.m_byPartID = (byte)SerializationConstants.PARTS_LINK_DATA_CHANGE_SCREEN_COMMAND;
                    // 65535 is the highest reserved number. GetData maps it back to E_BACK_TO_PREVIOUS_SCREEN.
                    m_ChangeScreenActionDataRangeStruct.m_unScreenNo = UInt16.MaxValue; //Suffix Screen
                    break;
                case eScreenCommand.E_OPEN_POPUP_SCREEN:
                    {
                        m_HeaderRangeStruct.m_byPartID = (byte)SerializationConstants.PARTS_LINK_DATA_OPEN_SCREEN_COMMAND;
                        m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_X = gotoScreenButtonCDC.CoordX;
                        m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_Y = gotoScreenButtonCDC.CoordY;
                        // ScreenNo is stored unchanged, so a screen number equal to 7000 to 7003
                        // or 8000 is read back by GetData as the matching built-in window rather
                        // than as E_OPEN_POPUP_SCREEN.
                        m_OpenScreenActionDataRangeStruct.m_unScreenNo = gotoScreenButtonCDC.ScreenNo;
                        var isPopupRef = eCheckState.E_CHECKED == gotoScreenButtonCDC.CheckUseRefDevice;
                        // Bit 0 of the mode mirrors CheckUseRefDevice and bit 1 mirrors
                        // CheckUseRefDeviceX, and each call sets or clears only its own bit.
                        // Starting from the default 0, both boxes checked give 0x03 and only the X
                        // box gives 0x02.
                        BitOperations.SetBitAtPosition(ref m_OpenScreenActionDataRangeStruct.m_byMode, 0, isPopupRef);
                        var isScrollRef = eCheckState.E_CHECKED == gotoScreenButtonCDC.CheckUseRefDeviceX;
                        BitOperations.SetBitAtPosition(ref m_OpenScreenActionDataRangeStruct.m_byMode, 1, isScrollRef);
                        break;
                    }

                case eScreenCommand.MessageIndicator: //Message Indicator
                    m_HeaderRangeStruct.m_byPartID = (byte)SerializationConstants.PARTS_LINK_DATA_OPEN_SCREEN_COMMAND;
                    m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_X = gotoScreenButtonCDC.CoordX;
                    m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_Y = gotoScreenButtonCDC.CoordY;
                    // The message indicator keeps the given coordinates, which the second switch
                    // then converts; its mode byte is left as it was.
                    m_OpenScreenActionDataRangeStruct.m_unScreenNo = 7000;
                    break;
                case eScreenCommand.E_CLOSE_POPUP_SCREEN:
                    {
                        m_HeaderRangeStruct.m_byPartID = (byte)SerializationConstants.PARTS_LINK_DATA_CLOSE_SCREEN_COMMAND;
                        m_CloseScreenActionDataRangeStruct.m_unScreenNo = gotoScreenButtonCDC.ScreenNo;
                        var isPopupRef = eCheckState.E_CHECKED == gotoScreenButtonCDC.CheckUseRefDevice;
                        // Close records store the check box as a whole byte, 0x01 or 0x00, not as
                        // a bit, and GetData tests for exactly 0x01.
                        m_CloseScreenActionDataRangeStruct.m_byMode = isPopupRef ? (byte)0x01 : (byte)0x00;
                        break;
                    }

                case eScreenCommand.CloseMessageIndicator: // Close Message Indicator
                    m_HeaderRangeStruct.m_byPartID = (byte)SerializationConstants.PARTS_LINK_DATA_CLOSE_SCREEN_COMMAND;
                    m_CloseScreenActionDataRangeStruct.m_unScreenNo = 7000;
                    break;
                // TouchSwitch sets no coordinates and the conversion switch below skips it, so its
                // display point stays at whatever the open struct already held.
                case eScreenCommand.TouchSwitch: // Touch Switch
                    m_HeaderRangeStruct.m_byPartID = (byte)SerializationConstants.PARTS_LINK_DATA_OPEN_SCREEN_COMMAND;
                    m_OpenScreenActionDataRangeStruct.m_unScreenNo = 8000;
                    break;
                case eScreenCommand.CloseTouchSwitch: // Close Touch Switch
                    m_HeaderRangeStruct.m_byPartID = (byte)SerializationConstants.PARTS_LINK_DATA_CLOSE_SCREEN_COMMAND;
                    m_CloseScreenActionDataRangeStruct.m_unScreenNo = 8000;
                    break;
                case eScreenCommand.KeyboardIndicator: // Keyboard Indicator
                    m_HeaderRangeStruct.m_byPartID = (byte)SerializationConstants.PARTS_LINK_DATA_OPEN_SCREEN_COMMAND;
                    m_OpenScreenActionDataRangeStruct.m_unScreenNo = 7002;
                    m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_X = gotoScreenButtonCDC.CoordX;
                    m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_Y = gotoScreenButtonCDC.CoordY;
                    break;
                case eScreenCommand.CloseKeyboardIndicator: // Close Keyboard Indicator
                    m_HeaderRangeStruct.m_byPartID = (byte)SerializationConstants.PARTS_LINK_DATA_CLOSE_SCREEN_COMMAND;
                    m_CloseScreenActionDataRangeStruct.m_unScreenNo = 7002;
                    break;
                case eScreenCommand.DInputKeyboard: // DInput Keyboard
                    m_HeaderRangeStruct.m_byPartID = (byte)SerializationConstants.PARTS_LINK_DATA_OPEN_SCREEN_COMMAND;
                    m_OpenScreenActionDataRangeStruct.m_unScreenNo = 7001;  // Decimal Input Keyboard
                    m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_X =  gotoScreenButtonCDC.CoordX;
                    m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_Y = gotoScreenButtonCDC.CoordY;
                    break;
                case eScreenCommand.CloseDInputKeyboard: // Close D Input Keyboard
                    m_HeaderRangeStruct.m_byPartID = (byte)SerializationConstants.PARTS_LINK_DATA_CLOSE_SCREEN_COMMAND;
                    m_CloseScreenActionDataRangeStruct.m_unScreenNo = 7001;  // Decimal Input Keyboard
                    break;
                case eScreenCommand.CancelWindowOfFrontWindow: //cancel window of front window
                    m_HeaderRangeStruct.m_byPartID = (byte)SerializationConstants.PARTS_LINK_DATA_CHANGE_SCREEN_COMMAND;
                    // 65533 is the third reserved change-screen code, just below CancelWindow's
                    // 65534.
                    m_ChangeScreenActionDataRangeStruct.m_unScreenNo = UInt16.MaxValue - 2;	//Cancel Window of front window
                    break;
                case eScreenCommand.AnnunciatorWindow: // display AnnunciatorWindow
                    m_HeaderRangeStruct.m_byPartID = (byte)SerializationConstants.PARTS_LINK_DATA_OPEN_SCREEN_COMMAND;
                    m_OpenScreenActionDataRangeStruct.m_unScreenNo = 7003;  // AnnunciatorWindow
                    m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_X = gotoScreenButtonCDC.CoordX;
                    m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_Y = gotoScreenButtonCDC.CoordY;
                    break;
                case eScreenCommand.CloseAnnunciatorWindow: // Close Annunciator Window
                    m_HeaderRangeStruct.m_byPartID = (byte)SerializationConstants.PARTS_LINK_DATA_CLOSE_SCREEN_COMMAND;
                    m_CloseScreenActionDataRangeStruct.m_unScreenNo = 7003;  // Annunciator Window
                    break;
                case eScreenCommand.ReservedLanguageSetting:
                    m_HeaderRangeStruct.m_byPartID = (byte)SerializationConstants.PARTS_LINK_DATA_CHANGE_SCREEN_COMMAND;
                    // GetData decodes 3001 as ReservedLanguageSetting, so a base-screen switch to
                    // screen 3001 also reads back as that command.
                    m_ChangeScreenActionDataRangeStruct.m_unScreenNo = 3001; //Reserved Language Setting Screen
                    break;
            }
            // Only open commands that carry a position are converted. Their coordinates go through
            // GetConvertedCoordinates as a Point and come back cast to short. TouchSwitch and
            // every change or close command stay unconverted. GetData does not convert back, so a
            // rebuilt component receives the converted values.
            switch (gotoScreenButtonCDC.ScreenCommand)
            {
                case eScreenCommand.E_OPEN_POPUP_SCREEN:
                case eScreenCommand.MessageIndicator:
                case eScreenCommand.KeyboardIndicator:
                case eScreenCommand.DInputKeyboard:
                case eScreenCommand.AnnunciatorWindow:
                    Point pt = new Point(0, 0);
                    pt.X = m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_X;
                    pt.Y = m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_Y;
                    SerializationManager.Default.GetConvertedCoordinates(ref pt);

                    m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_X = (short)pt.X;
                    m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_Y = (short)pt.Y;
                    break;
                case eScreenCommand.CloseKeyboardIndicator:
                    break;
                case eScreenCommand.CloseDInputKeyboard:
                    break;
            }
            // Trigger data is taken from the same part data after the command fields, and Write
            // later emits it between the base part and the header.
            objTriggerConditionManagerSO.SetInputTriggerData(partDataCDC.TriggerConditionCDC, @"");
            // The header mode comes from partDataCDC.CurrentMode through GetCurrentMode, and
            // GetData reverses it with the short overload.
            m_HeaderRangeStruct.m_iCurrentMode = GetCurrentMode(partDataCDC.CurrentMode);

            // Numbers the part within its kind, since each kind has its own pre-incremented
            // counter: with ChangeScreenCommandSerialNo at 4, this change-screen part gets 5 and
            // the counter is left at 5. This must follow the mapping switch because the part ID
            // picks the counter. Each SetData call consumes one number, and the result is cast to
            // short.
            switch (m_HeaderRangeStruct.m_byPartID)
            {
                case (byte)SerializationConstants.PARTS_LINK_DATA_CHANGE_SCREEN_COMMAND:
                    m_HeaderRangeStruct.m_nPartNo = (short)(++ScreenCountManager.ChangeScreenCommandSerialNo);
                    break;
                case (byte)SerializationConstants.PARTS_LINK_DATA_OPEN_SCREEN_COMMAND:
                    m_HeaderRangeStruct.m_nPartNo = (short)(++ScreenCountManager.OpenScreenCommandSerialNo);
                    break;
                case (byte)SerializationConstants.PARTS_LINK_DATA_CLOSE_SCREEN_COMMAND:
                    m_HeaderRangeStruct.m_nPartNo = (short)(++ScreenCountManager.CloseScreenCommandSerialNo);
                    break;
            }

            // Part-library backup data is stored only when IsPartLibrary is set and this is not
            // the library's first save.
            SetBackupDeviceDataForPartLibrary(partDataCDC);
        }

        /// <summary>
        /// Rebuilds an editor component from the record, the reverse of SetData. The entity ID is
        /// the next GotoScreenCommandCounter value, so each call yields a component with a new ID.
        /// Part-library data is restored before the inherited GetData(ref) runs, and then the
        /// payload chosen by the part ID is decoded. Coordinates are not converted back.
        /// </summary>
        public override IComponent GetData(ScreenCountManager screenCountManager)
        {
            ScreenCountManager = screenCountManager;
            EntityId = ++ScreenCountManager.GotoScreenCommandCounter;
            PartObjectComponent component = new PartObjectComponent(EntityId, "GOTOSCREENCOMMAND");
            PartDataCDC partDataCDC = ((ShapeComponent)component).partDataCDC;
            GotoScreenButtonCDC gotoScreenButtonCDC = ((ShapeComponent)component).partDataCDC as GotoScreenButtonCDC;
            GetBackupDeviceDataForPartLibrary(partDataCDC);
            GetData(ref partDataCDC);

            // The part gets a fixed 20 by 20 box from the stored left-top point: (100, 50) gives
            // an end point of (120, 70).
            partDataCDC.ptStart = new Point(m_ptLeftTop.X, m_ptLeftTop.Y);
            partDataCDC.ptEnd = new Point(m_ptLeftTop.X + 20, m_ptLeftTop.Y + 20);
            component.StartPoint = new Point(partDataCDC.ptStart.X, partDataCDC.ptStart.Y);
            component.EndPoint = new Point(partDataCDC.ptEnd.X, partDataCDC.ptEnd.Y);

            gotoScreenButtonCDC.Comment = m_sComment;
            gotoScreenButtonCDC.EntityType = eEntityType.E_GOTOSCREENCOMMAND;

            // Decodes by part ID. An unknown ID leaves ScreenCommand, ScreenNo and the coordinates
            // at the new component's defaults.
            switch (m_HeaderRangeStruct.m_byPartID)
            {
                case (byte)SerializationConstants.PARTS_LINK_DATA_CHANGE_SCREEN_COMMAND:
                    // Change-screen records carry no position, so both coordinates are zeroed.
                    gotoScreenButtonCDC.CoordX = 0;
                    gotoScreenButtonCDC.CoordY = 0;
                    // The reserved codes are matched before the default: 65535, 65534 and 65533
                    // become the back, cancel and cancel-front commands, and 3001 becomes the
                    // language screen. These leave ScreenNo unset. Any other number is a
                    // base-screen switch, and the cast to short turns numbers above 32767
                    // negative, for example 40000 into -25536.
                    switch (m_ChangeScreenActionDataRangeStruct.m_unScreenNo)
                    {
                        case UInt16.MaxValue:
                            gotoScreenButtonCDC.ScreenCommand = eScreenCommand.E_BACK_TO_PREVIOUS_SCREEN;
                            break;
                        case UInt16.MaxValue - 1:
                            gotoScreenButtonCDC.ScreenCommand = eScreenCommand.CancelWindow;
                            break;
                        case UInt16.MaxValue - 2:
                            gotoScreenButtonCDC.ScreenCommand = eScreenCommand.CancelWindowOfFrontWindow;
                            break;
                        case 3001:
                            gotoScreenButtonCDC.ScreenCommand = eScreenCommand.ReservedLanguageSetting;
                            break;
                        default:
                            gotoScreenButtonCDC.ScreenCommand = eScreenCommand.E_SWITCH_BASE_SCREEN;
                            gotoScreenButtonCDC.ScreenNo =
                (short)m_ChangeScreenActionDataRangeStruct.m_unScreenNo;
                            break;
                    }
                    break;
                case (byte)SerializationConstants.PARTS_LINK_DATA_OPEN_SCREEN_COMMAND:
                    // Open records return their stored coordinates, which are the values after
                    // SetData's conversion.
                    gotoScreenButtonCDC.CoordX = m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_X;
                    gotoScreenButtonCDC.CoordY = m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_Y;
                    switch (m_OpenScreenActionDataRangeStruct.m_unScreenNo)
                    {
                        case 7000:
                            gotoScreenButtonCDC.ScreenCommand = eScreenCommand.MessageIndicator;
                            break;
                        case 7002:
                            gotoScreenButtonCDC.ScreenCommand = eScreenCommand.KeyboardIndicator;
                            break;
                        case 7001:
                            gotoScreenButtonCDC.ScreenCommand = eScreenCommand.DInputKeyboard;
                            break;
                        case 8000:
                            gotoScreenButtonCDC.ScreenCommand = eScreenCommand.TouchSwitch;
                            break;
                        case 7003:
                            gotoScreenButtonCDC.ScreenCommand = eScreenCommand.AnnunciatorWindow;
                            break;
                        default:
                            gotoScreenButtonCDC.ScreenCommand = eScreenCommand.E_OPEN_POPUP_SCREEN;
                            break;
                    }
                    // ScreenNo is set for every open record, built-in windows included, so a
                    // message indicator reads back with ScreenNo 7000.
                    gotoScreenButtonCDC.ScreenNo = m_OpenScreenActionDataRangeStruct.m_unScreenNo;
                    // The two mode bits become the two check boxes: a mode of 0x02 gives
                    // CheckUseRefDevice unchecked and CheckUseRefDeviceX checked.
                    if (BitOperations.GetBitAtPosition(m_OpenScreenActionDataRangeStruct.m_byMode, 0))
                    {
                        gotoScreenButtonCDC.CheckUseRefDevice = eCheckState.E_CHECKED;
                    }
                    else
                    {
                        gotoScreenButtonCDC.CheckUseRefDevice = eCheckState.E_UNCHECKED;
                    }

                    if (BitOperations.GetBitAtPosition(m_OpenScreenActionDataRangeStruct.m_byMode, 1))
                    {
                        gotoScreenButtonCDC.CheckUseRefDeviceX = eCheckState.E_CHECKED;
                    }
                    else
                    {
                        gotoScreenButtonCDC.CheckUseRefDeviceX = eCheckState.E_UNCHECKED;
                    }
                    break;
                case (byte)SerializationConstants.PARTS_LINK_DATA_CLOSE_SCREEN_COMMAND:
                    // Close records store no position, so their coordinates come from
                    // m_nDisplayPointX and m_nDisplayPointY instead.
                    gotoScreenButtonCDC.CoordX = m_nDisplayPointX;
                    gotoScreenButtonCDC.CoordY = m_nDisplayPointY;
                    switch (m_CloseScreenActionDataRangeStruct.m_unScreenNo)
                    {
                        case 7000:
                            gotoScreenButtonCDC.ScreenCommand = eScreenCommand.CloseMessageIndicator;
                            break;
                        case 7002:
                            gotoScreenButtonCDC.ScreenCommand = eScreenCommand.CloseKeyboardIndicator;
                            break;
                        case 7001:
                            gotoScreenButtonCDC.ScreenCommand = eScreenCommand.CloseDInputKeyboard;
                            break;
                        case 8000:
                            gotoScreenButtonCDC.ScreenCommand = eScreenCommand.CloseTouchSwitch;
                            break;
                        case 7003:
                            gotoScreenButtonCDC.ScreenCommand = eScreenCommand.CloseAnnunciatorWindow;
                            break;
                        default:
                            gotoScreenButtonCDC.ScreenCommand = eScreenCommand.E_CLOSE_POPUP_SCREEN;
                            break;
                    }
                    gotoScreenButtonCDC.ScreenNo = m_CloseScreenActionDataRangeStruct.m_unScreenNo;
                    // Only an exact 0x01 checks the box. Any other mode leaves CheckUseRefDevice
                    // at the component's default, and CheckUseRefDeviceX is not set for close
                    // records.
                    if (m_CloseScreenActionDataRangeStruct.m_byMode == 0x01)
                    {
                        gotoScreenButtonCDC.CheckUseRefDevice = eCheckState.E_CHECKED;
                    }
                    
                    break;
            }

            // Trigger data is decoded into the component's trigger condition part after the
            // command fields.
            objTriggerConditionManagerSO.GetInputTriggerData(((ShapeComponent)component).partDataCDC.TriggerConditionCDC,@"");

            // Device addresses are rebuilt only for checked boxes, so a device struct that Read
            // loaded is dropped when its box reads back unchecked.
            if (eCheckState.E_CHECKED == gotoScreenButtonCDC.CheckUseRefDevice)
            {
                gotoScreenButtonCDC.SUseRefDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(m_UseReferenceDeviceStruct, "WORD_R_RW");
            }

            if (eCheckState.E_CHECKED == gotoScreenButtonCDC.CheckUseRefDeviceX)
            {
                gotoScreenButtonCDC.SUseRefDeviceX = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(m_UseReferenceDeviceXStruct, "WORD_R_RW");
                gotoScreenButtonCDC.SUseRefDeviceY = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(m_UseReferenceDeviceYStruct, "WORD_R_RW");
            }
            // The header mode is narrowed to short before being converted back, reversing the int
            // that GetCurrentMode produced in SetData.
            gotoScreenButtonCDC.CurrentMode = GetCurrentMode((short)m_HeaderRangeStruct.m_iCurrentMode);
            return component;
        }

        /// <summary>
        /// Fills a two-entry link record. Entry 1 links the inherited contact part and is typed as
        /// an IL or an ordinary condition output link by the trigger type. Entry 2 is an action
        /// link to this command, tagged with its own part ID and number. Both entries share the
        /// left-top display point.
        /// </summary>
        public override void SetPartsLinkData(ref PartsLinkData a_pPartsLinkData, UInt32 a_uiPartsDataPtr)
        {
            if ((int)SerializerCDC.eTriggerType.IL == objTriggerConditionManagerSO.m_TriggerData.TriggerType)
                a_pPartsLinkData.m_PartsLinkData1Struct.m_byLinkType = (byte)SerializerCDC.LinkType.CONDITON_OUTPUT_LINK_IL;
            else
                a_pPartsLinkData.m_PartsLinkData1Struct.m_byLinkType = (byte)SerializerCDC.LinkType.CONDITON_OUTPUT_LINK; ;

            // Indow Letter
            a_pPartsLinkData.m_PartsLinkData1Struct.m_byPartID = (byte)SerializationConstants.PARTS_LINK_DATA_CONTACT;
            // base.m_HeaderRangeStruct is the base class's own header, hidden in this class by the
            // field of the same name, so entry 1 carries the contact's part number, not this
            // command's.
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nPartNo = base.m_HeaderRangeStruct.m_nPartNo;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointX = (Int16)m_ptLeftTop.X;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointY = (Int16)m_ptLeftTop.Y;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_iPartDataPointer = a_uiPartsDataPtr;
            // The pointer advances past the base part and the trigger data so that entry 2 points
            // at this class's header: with a pointer of 1000, a base size of 40 and a trigger size
            // of 24, entry 2 gets 1064. The parameter is passed by value, so the caller's pointer
            // is unchanged.
            a_uiPartsDataPtr += base.GetSize() + (uint)objTriggerConditionManagerSO.GetTriggerObjectSize();

            // Indow Letter
            a_pPartsLinkData.m_PartsLinkData2Struct.m_byLinkType = (byte)eLinkDataType.ACTION_LINK;
            // Entry 2 takes its part ID from this class's header, so it names a change, open or
            // close screen record.
            a_pPartsLinkData.m_PartsLinkData2Struct.m_byPartID = m_HeaderRangeStruct.m_byPartID;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nPartNo = m_HeaderRangeStruct.m_nPartNo;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nDisplayPointX = (Int16)m_ptLeftTop.X;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nDisplayPointY = (Int16)m_ptLeftTop.Y;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_iPartDataPointer = a_uiPartsDataPtr;
        }

        /// <summary>
        /// Byte size of the whole record, summing the same pieces Write emits and in the same
        /// order: base part, trigger data, 8-byte header, aligned name and comment, then the
        /// payload for the part ID. A change-screen record, for example, is base + trigger + 8 +
        /// name + comment + 4 bytes. An unrecognized part ID returns 0, without even the base size.
        /// </summary>
        public override uint GetSize()
        {
            UInt32 uiSize = 0;

            switch (m_HeaderRangeStruct.m_byPartID)
            {
                case (byte)SerializationConstants.PARTS_LINK_DATA_CHANGE_SCREEN_COMMAND:
                    uiSize = (uint)(base.GetSize() + objTriggerConditionManagerSO.GetTriggerObjectSize() +
                    Marshal.SizeOf(m_HeaderRangeStruct) + Helper.Get4nAlignedTextLength(m_sPartsName) + Helper.Get4nAlignedTextLength(m_sComment) +
                    Marshal.SizeOf(m_ChangeScreenActionDataRangeStruct));
                    break;
                // Open records add the 8-byte payload and three device structs; close records add
                // the 4-byte payload and one device struct.
                case (byte)SerializationConstants.PARTS_LINK_DATA_OPEN_SCREEN_COMMAND:
                    uiSize = (uint)(base.GetSize() + objTriggerConditionManagerSO.GetTriggerObjectSize() +
                    Marshal.SizeOf(m_HeaderRangeStruct) + Helper.Get4nAlignedTextLength(m_sPartsName) + Helper.Get4nAlignedTextLength(m_sComment) +
                    Marshal.SizeOf(m_OpenScreenActionDataRangeStruct) + Marshal.SizeOf(m_UseReferenceDeviceStruct) +
                    Marshal.SizeOf(m_UseReferenceDeviceXStruct) + Marshal.SizeOf(m_UseReferenceDeviceYStruct));
                    break;
                case (byte)SerializationConstants.PARTS_LINK_DATA_CLOSE_SCREEN_COMMAND:
                    uiSize = (uint)(base.GetSize() + objTriggerConditionManagerSO.GetTriggerObjectSize() +
                    Marshal.SizeOf(m_HeaderRangeStruct) + Helper.Get4nAlignedTextLength(m_sPartsName) + Helper.Get4nAlignedTextLength(m_sComment) +
                    Marshal.SizeOf(m_CloseScreenActionDataRangeStruct) + Marshal.SizeOf(m_UseReferenceDeviceStruct));
                    break;
            }
            return uiSize;
        }

        /// <summary>
        /// Registers all three reference devices with the read table whatever the part ID or check
        /// boxes, then the trigger devices; an unchecked device is passed as its default struct.
        /// </summary>
        public override void GetData(ReadTableSO readTableSO)
        {
            AddDeviceToReadTable(m_UseReferenceDeviceStruct, readTableSO);
            AddDeviceToReadTable(m_UseReferenceDeviceXStruct, readTableSO);
            AddDeviceToReadTable(m_UseReferenceDeviceYStruct, readTableSO);
            objTriggerConditionManagerSO.SetTriggerDeviceDataForReadTable(readTableSO);
        }
        #region "New deserializing methods"
        /// <summary>
        /// Set data comes from components
        /// </summary>
        /// <param name="objPartDataCDC"></param>
        public void SetData(PartDataCDC objPartDataCDC)//PartDataCDC = components
        {
            // Runs the same steps as SetData(IComponent) but starts from the part data directly,
            // and the as cast gives null for part data of any other type. The two copies of the
            // mapping, conversion and numbering have to agree for records built through either
            // entry point to match.
            SetData(ref objPartDataCDC);//将cdc部分数据赋于Partobject中
            GotoScreenButtonCDC gotoScreenButtonCDC = objPartDataCDC as GotoScreenButtonCDC;

            m_sComment = gotoScreenButtonCDC.Comment;
            // The header size uses the same formula as in the other overload.
            m_HeaderRangeStruct.m_byHeaderSize = (byte)(Marshal.SizeOf(m_HeaderRangeStruct) +
                Helper.Get4nAlignedTextLength(m_sPartsName) + Helper.Get4nAlignedTextLength(m_sComment));

            if (eCheckState.E_CHECKED == gotoScreenButtonCDC.CheckUseRefDevice)
            {
                SerializationManager.Default.GetDeviceInfo(gotoScreenButtonCDC.SUseRefDevice, ref m_UseReferenceDeviceStruct);
            }

            if (eCheckState.E_CHECKED == gotoScreenButtonCDC.CheckUseRefDeviceX)
            {
                SerializationManager.Default.GetDeviceInfo(gotoScreenButtonCDC.SUseRefDeviceX, ref m_UseReferenceDeviceXStruct);
                SerializationManager.Default.GetDeviceInfo(gotoScreenButtonCDC.SUseRefDeviceY, ref m_UseReferenceDeviceYStruct);
            }
            // Same command mapping as in SetData(IComponent), with the same fixed and reserved
            // screen numbers.
            switch (gotoScreenButtonCDC.ScreenCommand)
            {
                case eScreenCommand.CancelWindow:
                    m_HeaderRangeStruct.m_byPartID = (byte)SerializationConstants.PARTS_LINK_DATA_CHANGE_SCREEN_COMMAND;
                    m_ChangeScreenActionDataRangeStruct.m_unScreenNo = UInt16.MaxValue - 1;	//Cancel Window
                    break;
                case eScreenCommand.E_SWITCH_BASE_SCREEN:
                    m_HeaderRangeStruct.m_byPartID = (byte)SerializationConstants.PARTS_LINK_DATA_CHANGE_SCREEN_COMMAND;
                    m_ChangeScreenActionDataRangeStruct.m_unScreenNo = (UInt16)gotoScreenButtonCDC.ScreenNo;
                    break;
                case eScreenCommand.E_BACK_TO_PREVIOUS_SCREEN:
                    m_HeaderRangeStruct.m_byPartID = (byte)SerializationConstants.PARTS_LINK_DATA_CHANGE_SCREEN_COMMAND;
                    m_ChangeScreenActionDataRangeStruct.m_unScreenNo = UInt16.MaxValue; //Suffix Screen
                    break;
                case eScreenCommand.E_OPEN_POPUP_SCREEN:
                    {
                        m_HeaderRangeStruct.m_byPartID = (byte)SerializationConstants.PARTS_LINK_DATA_OPEN_SCREEN_COMMAND;
                        m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_X = gotoScreenButtonCDC.CoordX;
                        m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_Y = gotoScreenButtonCDC.CoordY;
                        m_OpenScreenActionDataRangeStruct.m_unScreenNo = gotoScreenButtonCDC.ScreenNo;
                        var isPopupRef = eCheckState.E_CHECKED == gotoScreenButtonCDC.CheckUseRefDevice;
                        BitOperations.SetBitAtPosition(ref m_OpenScreenActionDataRangeStruct.m_byMode, 0, isPopupRef);
                        var isScrollRef = eCheckState.E_CHECKED == gotoScreenButtonCDC.CheckUseRefDeviceX;
                        BitOperations.SetBitAtPosition(ref m_OpenScreenActionDataRangeStruct.m_byMode, 1, isScrollRef);
                        break;
                    }

                case eScreenCommand.MessageIndicator: //Message Indicator
                    m_HeaderRangeStruct.m_byPartID = (byte)SerializationConstants.PARTS_LINK_DATA_OPEN_SCREEN_COMMAND;
                    m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_X = gotoScreenButtonCDC.CoordX;
                    m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_Y = gotoScreenButtonCDC.CoordY;
                    m_OpenScreenActionDataRangeStruct.m_unScreenNo = 7000;
                    break;
                case eScreenCommand.E_CLOSE_POPUP_SCREEN:
                    {
                        m_HeaderRangeStruct.m_byPartID = (byte)SerializationConstants.PARTS_LINK_DATA_CLOSE_SCREEN_COMMAND;
                        m_CloseScreenActionDataRangeStruct.m_unScreenNo = gotoScreenButtonCDC.ScreenNo;
                        var isPopupRef = eCheckState.E_CHECKED == gotoScreenButtonCDC.CheckUseRefDevice;
                        m_CloseScreenActionDataRangeStruct.m_byMode = isPopupRef ? (byte)0x01 : (byte)0x00;
                        break;
                    }

                case eScreenCommand.CloseMessageIndicator: // Close Message Indicator
                    m_HeaderRangeStruct.m_byPartID = (byte)SerializationConstants.PARTS_LINK_DATA_CLOSE_SCREEN_COMMAND;
                    m_CloseScreenActionDataRangeStruct.m_unScreenNo = 7000;
                    break;
                case eScreenCommand.TouchSwitch: // Touch Switch
                    m_HeaderRangeStruct.m_byPartID = (byte)SerializationConstants.PARTS_LINK_DATA_OPEN_SCREEN_COMMAND;
                    m_OpenScreenActionDataRangeStruct.m_unScreenNo = 8000;
                    break;
                case eScreenCommand.CloseTouchSwitch: // Close Touch Switch
                    m_HeaderRangeStruct.m_byPartID = (byte)SerializationConstants.PARTS_LINK_DATA_CLOSE_SCREEN_COMMAND;
                    m_CloseScreenActionDataRangeStruct.m_unScreenNo = 8000;
                    break;
                case eScreenCommand.KeyboardIndicator: // Keyboard Indicator
                    m_HeaderRangeStruct.m_byPartID = (byte)SerializationConstants.PARTS_LINK_DATA_OPEN_SCREEN_COMMAND;
                    m_OpenScreenActionDataRangeStruct.m_unScreenNo = 7002;
                    m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_X = gotoScreenButtonCDC.CoordX;
                    m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_Y = gotoScreenButtonCDC.CoordY;
                    break;
                case eScreenCommand.CloseKeyboardIndicator: // Close Keyboard Indicator
                    m_HeaderRangeStruct.m_byPartID = (byte)SerializationConstants.PARTS_LINK_DATA_CLOSE_SCREEN_COMMAND;
                    m_CloseScreenActionDataRangeStruct.m_unScreenNo = 7002;
                    break;
                case eScreenCommand.DInputKeyboard: // DInput Keyboard
                    m_HeaderRangeStruct.m_byPartID = (byte)SerializationConstants.PARTS_LINK_DATA_OPEN_SCREEN_COMMAND;
                    m_OpenScreenActionDataRangeStruct.m_unScreenNo = 7001;  // Decimal Input Keyboard
                    m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_X = gotoScreenButtonCDC.CoordX;
                    m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_Y = gotoScreenButtonCDC.CoordY;
                    break;
                case eScreenCommand.CloseDInputKeyboard: // Close D Input Keyboard
                    m_HeaderRangeStruct.m_byPartID = (byte)SerializationConstants.PARTS_LINK_DATA_CLOSE_SCREEN_COMMAND;
                    m_CloseScreenActionDataRangeStruct.m_unScreenNo = 7001;  // Decimal Input Keyboard
                    break;
                case eScreenCommand.CancelWindowOfFrontWindow: //cancel window of front window
                    m_HeaderRangeStruct.m_byPartID = (byte)SerializationConstants.PARTS_LINK_DATA_CHANGE_SCREEN_COMMAND;
                    m_ChangeScreenActionDataRangeStruct.m_unScreenNo = UInt16.MaxValue - 2;	//Cancel Window of front window
                    break;
                case eScreenCommand.AnnunciatorWindow: // display AnnunciatorWindow
                    m_HeaderRangeStruct.m_byPartID = (byte)SerializationConstants.PARTS_LINK_DATA_OPEN_SCREEN_COMMAND;
                    m_OpenScreenActionDataRangeStruct.m_unScreenNo = 7003;  // AnnunciatorWindow
                    m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_X = gotoScreenButtonCDC.CoordX;
                    m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_Y = gotoScreenButtonCDC.CoordY;
                    break;
                case eScreenCommand.CloseAnnunciatorWindow: // Close Annunciator Window
                    m_HeaderRangeStruct.m_byPartID = (byte)SerializationConstants.PARTS_LINK_DATA_CLOSE_SCREEN_COMMAND;
                    m_CloseScreenActionDataRangeStruct.m_unScreenNo = 7003;  // Annunciator Window
                    break;
                case eScreenCommand.ReservedLanguageSetting:
                    m_HeaderRangeStruct.m_byPartID = (byte)SerializationConstants.PARTS_LINK_DATA_CHANGE_SCREEN_COMMAND;
                    m_ChangeScreenActionDataRangeStruct.m_unScreenNo = 3001; //Reserved Language Setting Screen
                    break;
            }
            // Same coordinate conversion as in the other overload; only positioned open commands
            // are converted.
            switch (gotoScreenButtonCDC.ScreenCommand)
            {
                case eScreenCommand.E_OPEN_POPUP_SCREEN:
                case eScreenCommand.MessageIndicator:
                case eScreenCommand.KeyboardIndicator:
                case eScreenCommand.DInputKeyboard:
                case eScreenCommand.AnnunciatorWindow:
                    Point pt = new Point(0, 0);
                    pt.X = m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_X;
                    pt.Y = m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_Y;
                    SerializationManager.Default.GetConvertedCoordinates(ref pt);

                    m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_X = (short)pt.X;
                    m_OpenScreenActionDataRangeStruct.m_nDisplayPoint_Y = (short)pt.Y;
                    break;
                case eScreenCommand.CloseKeyboardIndicator:
                    break;
                case eScreenCommand.CloseDInputKeyboard:
                    break;
            }
            objTriggerConditionManagerSO.SetInputTriggerData(objPartDataCDC.TriggerConditionCDC, @"");
            // Unlike the other overload, CurrentMode is read through the GotoScreenButtonCDC
            // reference, which is the same object as objPartDataCDC.
            m_HeaderRangeStruct.m_iCurrentMode = GetCurrentMode(gotoScreenButtonCDC.CurrentMode);

            // Each call again consumes one serial number of the chosen kind.
            switch (m_HeaderRangeStruct.m_byPartID)
            {
                case (byte)SerializationConstants.PARTS_LINK_DATA_CHANGE_SCREEN_COMMAND:
                    m_HeaderRangeStruct.m_nPartNo = (short)(++ScreenCountManager.ChangeScreenCommandSerialNo);
                    break;
                case (byte)SerializationConstants.PARTS_LINK_DATA_OPEN_SCREEN_COMMAND:
                    m_HeaderRangeStruct.m_nPartNo = (short)(++ScreenCountManager.OpenScreenCommandSerialNo);
                    break;
                case (byte)SerializationConstants.PARTS_LINK_DATA_CLOSE_SCREEN_COMMAND:
                    m_HeaderRangeStruct.m_nPartNo = (short)(++ScreenCountManager.CloseScreenCommandSerialNo);
                    break;
            }
            SetBackupDeviceDataForPartLibrary(objPartDataCDC);
        }
        #endregion

        /// <summary>
        /// Shallow copy: value-type fields such as the header and action structs are duplicated,
        /// while reference-type fields are shared with the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        #endregion

        #region Part Library
        /// <summary>
        /// Saves part-library backup data only for a part-library part that is not on its first
        /// save, and otherwise does nothing.
        /// </summary>
        public override void SetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            if (IsPartLibrary && !cdc.IsPartLibFirstSave)
            {
                objTriggerConditionManagerSO.SetInputConditionDataFirPartLibBackup(cdc.InputConditionData);
                SetKeepDeviceForPartLibrary(this, cdc.KeepDeviceData);
            }
        }

        /// <summary>
        /// Restores keep-device data into the part data and copies the input condition data back
        /// for any part-library part, whether or not it is on its first save.
        /// </summary>
        public override void GetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            if (IsPartLibrary)
            {
                GetKeepDeviceForPartLibrary(this, ref cdc.KeepDeviceData, "");
                cdc.InputConditionData = (WindLDR.Globals.ITriggerData)objTriggerConditionManagerSO.GetInputConditionDataFirPartLibBackup();
            }
        }
        #endregion
    }
}
