/*
 * Converts a key button part between its editor component form and the binary record written to,
 * read from and sized for the O/P and SCP files. SetData fills five fixed-layout structs, two path
 * strings and a device struct from the component's KeyButtonCDC, and GetData and
 * GetDataForMultiFunctionButton rebuild a component from them. Write, Read with
 * ReadActionDataRange34, and GetSize with GetVariableActionDataRangeSize must agree field by
 * field, because the same key code, interface number and byte-count tests decide which optional
 * blocks exist. The part-library backup methods stash device and condition data around these
 * conversions, and SetPartsLinkData points two link entries at the base record and at this record
 * behind it.
 */
using System.Drawing;

using WindOINV3.Common;
using WindOINV3.FontManager;
using WindOINV3.Common.HelperClasses;

using WindOINV3.CDC;
using WindOINV3.Data;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using WindOINV3.Serialization.GroupNumber;

using System.Runtime.InteropServices;
using WindOINV3.Common.MultiOIType;

using WindLDR.Globals;

namespace WindOINV3.Serialization.PartObjects
{
    /// <summary>
    /// Key button record that follows the PDButtonSO record. The two records are laid out back to
    /// back in the file, with the base record skipped on write for multi-function buttons.
    /// </summary>
    public class KeyButtonSO : PDButtonSO
    {
        /// <summary>
        /// Fixed header of the key button record. With sequential layout it marshals to 8 bytes
        /// (1+1+2+4), which is the fixed part that GetSize and SetData count.
        /// </summary>
        public struct HEADERRANGE_STRUCT
        {
            /// <summary>
            /// After construction this is 8. SetData overwrites it with 8 plus the aligned lengths
            /// of the two strings that follow the header, and the result is cast to byte, so that
            /// sum has to stay within 255 to be stored unchanged.
            /// </summary>
            public byte m_byHeaderSize;
            public byte m_byPartID;
            /// <summary>
            /// Part number taken from ScreenCountManager.WriteCommandSerialNo in SetData.
            /// SetPartsLinkData copies it into the second link entry.
            /// </summary>
            public short m_nPartNo;
            public int m_iCurrentMode;

            /// <summary>
            /// コンストラクター
            /// </summary>
            /// <param name="dummy"></param>
            public HEADERRANGE_STRUCT(bool dummy)
            {
                // "m_byHeaderSize"を初期化します。
                m_byHeaderSize = 0;

                // "m_byPartID"を初期化します。
                m_byPartID = PD_ByteArrayData.KEYBUTTON;

                // "m_nPartNo"を初期化します。
                m_nPartNo = 0;

                // "m_iCurrentMode"を初期化します。
                m_iCurrentMode = 0;

                // Every field is assigned first because a struct constructor may pass 'this' to
                // Marshal.SizeOf only once the struct is fully assigned. The value comes out as 8
                // for this layout.
                m_byHeaderSize = (byte)Marshal.SizeOf(this);
            }

            //////////////////////////////////////////////////////////////////////////
            //機能    :  コピー コンストラクタ
            //
            //////////////////////////////////////////////////////////////////////////
            public HEADERRANGE_STRUCT(HEADERRANGE_STRUCT a_HeaderRangeStruct)
            {
                // MemberwiseClone boxes the argument and copies it, and the cast unboxes the copy
                // back into 'this'. Every field here is a value type, so the result equals plain
                // assignment.
                this = (HEADERRANGE_STRUCT)a_HeaderRangeStruct.MemberwiseClone();
            }
        };
        /// <summary>
        /// First action block, 12 bytes on disk, written and read in declaration order: four bytes
        /// followed by two ints.
        /// </summary>
        public struct ACTIONDATARANGE1_STRUCT
        {
            /// <summary>
            /// SetData clears this byte and then sets bits 1, 6 and 7, so nothing read earlier
            /// carries over into what is written.
            /// </summary>
            public byte m_byActionModeOrDataType;
            public byte m_byDummy1;
            /// <summary>
            /// SetData always stores 1 here.
            /// </summary>
            public byte m_byKeyType;
            public byte m_byDummy2;
            /// <summary>
            /// Holds the key code. GetData copies it into KeyButtonCDC.KeyCode, and it selects the
            /// optional range-4 block and the path strings.
            /// </summary>
            public int m_iOnData;
            /// <summary>
            /// Holds the sub key code built by GetSubKeyCode, and SetSubKeyCode reads it back
            /// according to the key code.
            /// </summary>
            public int m_iOffData;

            /// <summary>
            /// コンストラクター
            /// </summary>
            /// <param name="dummy"></param>
            public ACTIONDATARANGE1_STRUCT(bool dummy)
            {
                // "m_byActionModeOrDataType" を初期化します。
                m_byActionModeOrDataType = 0x00;

                // "m_byDummy1" を初期化します。
                m_byDummy1 = 0x00;

                // "m_byKeyType" を初期化します。
                m_byKeyType = 0x00;

                // "m_byDummy2" を初期化します。
                m_byDummy2 = 0x00;

                // "m_iOnData" を初期化します。
                m_iOnData = 0x00;

                // "m_iOffData" を初期化します。
                m_iOffData = 0x00;
            }

            //////////////////////////////////////////////////////////////////////////
            //機能    :  コピー コンストラクタ
            //
            //////////////////////////////////////////////////////////////////////////
            public ACTIONDATARANGE1_STRUCT(ACTIONDATARANGE1_STRUCT a_ActionDataRange1Struct)
            {
                this = (ACTIONDATARANGE1_STRUCT)a_ActionDataRange1Struct.MemberwiseClone();
            }
        };

        /// <summary>
        /// Second action block, four bytes on disk: m_byDummy3, m_byLanguageSet and the two array
        /// bytes. GetSize adds the constant 4 for it.
        /// </summary>
        public struct ACTIONDATARANGE2_STRUCT
        {
            /// <summary>
            /// Set to 1 by the bool constructor. Read replaces it with the value from the file.
            /// </summary>
            public byte m_byDummy3;
            /// <summary>
            /// Language type converted by Helper.GetKeyButtonLanguageType in both directions, in
            /// SetData and in GetData.
            /// </summary>
            public byte m_byLanguageSet;
            /// <summary>
            /// Write and Read index elements 0 and 1, so this array must already hold two bytes. A
            /// parameterless struct creation leaves it null; the bool constructor allocates it.
            /// </summary>
            public byte[] m_byDummy4Array;

            /// <summary>
            /// コンストラクター
            /// </summary>
            /// <param name="dummy"></param>
            public ACTIONDATARANGE2_STRUCT(bool dummy)
            {
                // "m_byDummy3" を初期化します。
                m_byDummy3 = 0x01;

                // "m_byLanguageSet" を初期化します。
                m_byLanguageSet = 0x00;

                // "m_byDummy4Array" を初期化します。
                m_byDummy4Array = new byte[2];
            }

            //////////////////////////////////////////////////////////////////////////
            //機能    :  コピー コンストラクタ
            //
            //////////////////////////////////////////////////////////////////////////
            private ACTIONDATARANGE2_STRUCT(ACTIONDATARANGE2_STRUCT a_ActionDataRange2Struct)
            {
                // A plain struct copy would leave m_byDummy4Array pointing at the source's array.
                this = (ACTIONDATARANGE2_STRUCT)a_ActionDataRange2Struct.MemberwiseClone();

                // A fresh two-byte array keeps the copy from changing the source's bytes when one
                // of them is modified.
                this.m_byDummy4Array = new byte[2];
                this.m_byDummy4Array[0] = a_ActionDataRange2Struct.m_byDummy4Array[0];
                this.m_byDummy4Array[1] = a_ActionDataRange2Struct.m_byDummy4Array[1];
            }
        };
        /// <summary>
        /// Third action block, 8 bytes on disk (2+2+2+1+1). It is always present, after range 2.
        /// </summary>
        public struct ACTIONDATARANGE3_STRUCT
        {
            /// <summary>
            /// For most keys this is the aligned byte length of m_sSourcePath, and a non-zero value
            /// means the source string follows. For line-chart group buttons it holds the low 16
            /// bits of the group number.
            /// </summary>
            public short m_iSrc_byte;
            /// <summary>
            /// Same rule as m_iSrc_byte, but for m_sDestinationPath or for the high 16 bits of the
            /// group number.
            /// </summary>
            public short m_iDst_byte;
            /// <summary>
            /// Value 3 is the case that adds range 4 for PLC device transfer keys. GetData and
            /// SetData use it to choose between the DeviceID-visible and SlaveNo-visible station
            /// fields.
            /// </summary>
            public short m_iInterface_no;
            /// <summary>
            /// Station number, taken from the src side for write transfers and from the dest side
            /// for read transfers.
            /// </summary>
            public byte m_byStation_no;
            public byte DownloadProjectParameter;

            /// <summary>
            /// コンストラクター
            /// </summary>
            /// <param name="dummy"></param>
            public ACTIONDATARANGE3_STRUCT(bool dummy)
            {
                // "m_iSrc_byte"を初期化します。
                m_iSrc_byte = 0;

                // "m_iDst_byte"を初期化します。
                m_iDst_byte = 0;

                // "m_iInterface_no"を初期化します。
                m_iInterface_no = 0;

                // "m_byStation_no"を初期化します。
                m_byStation_no = 0;

                // "DownloadProjectParameter"を初期化します。
                DownloadProjectParameter = 0;
            }

            //////////////////////////////////////////////////////////////////////////
            //機能    :  コピー コンストラクタ
            //
            //////////////////////////////////////////////////////////////////////////
            private ACTIONDATARANGE3_STRUCT(ACTIONDATARANGE3_STRUCT a_ActionDataRange3Struct)
            {
                this = (ACTIONDATARANGE3_STRUCT)a_ActionDataRange3Struct.MemberwiseClone();
            }
        };

        /// <summary>
        /// Fourth action block, 4 bytes on disk. It exists only when the key code is PLC device
        /// transfer read or write and m_iInterface_no is 3.
        /// </summary>
        public struct ACTIONDATARANGE4_STRUCT
        {
            /// <summary>
            /// SetData stores 1 when the IP-address option is chosen (station option unchecked) and
            /// 0 otherwise. When it is 1, GetData takes the IP address back out of the path string.
            /// </summary>
            public byte ethernetDestination;
            /// <summary>
            /// Set from BTransferUserWebPage as 1 or 0 for device transfer keys.
            /// </summary>
            public byte userWebPageFlag;
            /// <summary>
            /// Port number, stored as 0 when the station-number option is checked.
            /// </summary>
            public ushort plcPort;

            /// <summary>
            /// コンストラクター
            /// </summary>
            /// <param name="dummy"></param>
            public ACTIONDATARANGE4_STRUCT(bool dummy)
            {
                // Range 4 has no array, so zeroing the three fields is the entire default.
                ethernetDestination = 0;
                userWebPageFlag = 0;
                plcPort = 0;
            }

            //////////////////////////////////////////////////////////////////////////
            //機能    :  コピー コンストラクタ
            //
            //////////////////////////////////////////////////////////////////////////
            private ACTIONDATARANGE4_STRUCT(ACTIONDATARANGE4_STRUCT a_ActionDataRange4Struct)
            {
                this = (ACTIONDATARANGE4_STRUCT)a_ActionDataRange4Struct.MemberwiseClone();
            }
        };

        /// <summary>
        /// Set to 0 and copied between instances. The mode that is written and read lives in
        /// m_HeaderRangeStruct.m_iCurrentMode.
        /// </summary>
        int m_iCurrentMode;
        /// <summary>
        /// Source file path, or for a device transfer write over interface 3 with the IP option,
        /// the source IP address. It is written only when m_iSrc_byte is non-zero.
        /// </summary>
        string m_sSourcePath;
        /// <summary>
        /// Destination file path, or for a device transfer read over interface 3 with the IP
        /// option, the destination IP address. It is written only when m_iDst_byte is non-zero.
        /// </summary>
        string m_sDestinationPath;

        /// <summary>
        /// These initializers produce all-zero structs with a null range-2 array. The constructors
        /// replace them with the bool-constructor versions where needed.
        /// </summary>
        HEADERRANGE_STRUCT m_HeaderRangeStruct = new HEADERRANGE_STRUCT();
        ACTIONDATARANGE1_STRUCT m_ActionDataRange1Struct = new ACTIONDATARANGE1_STRUCT();
        ACTIONDATARANGE2_STRUCT m_ActionDataRange2Struct = new ACTIONDATARANGE2_STRUCT();
        ACTIONDATARANGE3_STRUCT m_ActionDataRange3Struct = new ACTIONDATARANGE3_STRUCT();
        private ACTIONDATARANGE4_STRUCT m_ActionDataRange4Struct = new ACTIONDATARANGE4_STRUCT();
        /// <summary>
        /// Device information written by WriteDeviceData after range 1. SetData zeroes its
        /// DeviceID, PortNo, Bit and Address.
        /// </summary>
        DEVICE_STRUCT m_DeviceInformationStruct = new DEVICE_STRUCT();
        /// <summary>
        /// Assigned only by the component constructor. SetData dereferences it only for line-chart
        /// group key codes, to get the group number.
        /// </summary>
        GroupNumberCreatorSO groupNumberSO;

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="screenCountManager"></param>
        public KeyButtonSO(ScreenCountManager screenCountManager)
            : base()
        {
            // Constructor for an empty object that Read fills afterwards. Range 2 is rebuilt so
            // that Read has its two-byte array to fill.
            m_sPartsName = string.Empty;

            m_sComment = string.Empty;
            m_sSourcePath = string.Empty;
            m_sDestinationPath = string.Empty;

            m_iCurrentMode = 0; 
            // Without this call m_byDummy4Array would be null and Read would throw when it indexes
            // it.
            m_ActionDataRange2Struct = new ACTIONDATARANGE2_STRUCT(true);
            m_ActionDataRange4Struct = new ACTIONDATARANGE4_STRUCT(true);

            // GetData and SetData use this manager for counters, so it must be set before either
            // one runs.
            this.ScreenCountManager = screenCountManager;
        }

        /////////////////////////////////////////////////////////////////////////////
        //キー ボタン SO コンストラクター
        //コメント       :a_Componentを元にキー ボタン SOを生成します。
        //引数           :
        //[in]   Component a_Component            :コンポーネント
        //       ScreenCountManager a_ScreenCountManager  :スクリーンカウントマネージャー
        //[out]　なし
        //戻り値         :なし
        /////////////////////////////////////////////////////////////////////////////
        public KeyButtonSO(IComponent component, ScreenCountManager screenCountManager, GroupNumberCreatorSO groupNumberCreatorSO, bool isMultiButtonFlag = false, bool isPartLib = false)
            : base(component)
        {
            // Every setting that SetData depends on is in place before the SetData call at the
            // end.
            IsPartLibrary = isPartLib;
            // The object keeps its own GroupNumberCreatorSO built from the argument instead of
            // holding the caller's instance.
            groupNumberSO = new GroupNumberCreatorSO(groupNumberCreatorSO);

            // This has to happen before SetData, because SetData checks the flag to choose which
            // name's length goes into the header size.
            SetIsMultiButtonFlag(isMultiButtonFlag);

            m_sPartsName = string.Empty;

            m_sComment = string.Empty;
            m_sSourcePath = string.Empty;
            m_sDestinationPath = string.Empty;

            m_iCurrentMode = 0;

            // The bool constructors give the header its part ID and 8-byte size and give range 2
            // its array and m_byDummy3 of 1.
            m_HeaderRangeStruct = new HEADERRANGE_STRUCT(true);
            m_ActionDataRange1Struct = new ACTIONDATARANGE1_STRUCT(true);
            m_ActionDataRange2Struct = new ACTIONDATARANGE2_STRUCT(true);
            m_ActionDataRange3Struct = new ACTIONDATARANGE3_STRUCT(true);
            m_ActionDataRange4Struct = new ACTIONDATARANGE4_STRUCT(true);

            m_DeviceInformationStruct = new DEVICE_STRUCT(true);

            // SetData increments WriteCommandSerialNo on this manager to number the part, so it
            // must be assigned before the call below.
            this.ScreenCountManager = screenCountManager;
            // Fills every struct and path from the component's KeyButtonCDC.
            SetData(component);
        }

        /////////////////////////////////////////////////////////////////////////////
        //文字列キー ボタン SO コンストラクター
        //コメント       :a_Componentを元にキー ボタン SOを生成します。
        //引数           :
        //[in]   KeyButtonSO a_KeyButtonSO            :文字列キー ボタン SO
        //[out]　なし
        //戻り値         :なし
        /////////////////////////////////////////////////////////////////////////////
        public KeyButtonSO(KeyButtonSO objKeyButtonSO)
        {
            // The structs are copied by value. Range 2 is the exception in effect: its array
            // reference is shared with objKeyButtonSO, not duplicated.
            this.m_HeaderRangeStruct = objKeyButtonSO.m_HeaderRangeStruct;

            m_sPartsName = objKeyButtonSO.m_sPartsName;
            m_sComment = objKeyButtonSO.m_sComment;
            m_iCurrentMode = objKeyButtonSO.m_iCurrentMode;
            m_sSourcePath = objKeyButtonSO.m_sSourcePath;
            m_sDestinationPath = objKeyButtonSO.m_sDestinationPath;

            m_ActionDataRange1Struct = objKeyButtonSO.m_ActionDataRange1Struct;
            m_ActionDataRange2Struct = objKeyButtonSO.m_ActionDataRange2Struct;
            m_ActionDataRange3Struct = objKeyButtonSO.m_ActionDataRange3Struct;
            m_ActionDataRange4Struct = objKeyButtonSO.m_ActionDataRange4Struct;

            // Fields outside this list, such as groupNumberSO, keep their defaults in the copy.
            m_DeviceInformationStruct = objKeyButtonSO.m_DeviceInformationStruct;
            
            // The top-left point is copied because SetPartsLinkData writes it into both link
            // entries.
            m_ptLeftTop = objKeyButtonSO.m_ptLeftTop;

            this.ScreenCountManager = objKeyButtonSO.ScreenCountManager;
        }


        //////////////////////////////////////////////////////////////////////////
        //機能    :  O/P, SCP ファイル書込
        //          この関数は文字列キー ボタン SOの O/P, SCPファイル への書込
        //　        を行います。
        //引数    :
        //[in]  BinaryWriterEx bw:   O/Pまたは SCPファイル ストリーム
        //[out] なし
        //[in, out] なし
        //戻り値  :なし
        //          
        //////////////////////////////////////////////////////////////////////////
        public override void Write(ref BinaryWriterEx bw)
        {
            // Multi-function buttons write only the key button record. Other buttons first write
            // the PDButtonSO record that SetPartsLinkData points at.
            if (!IsMultiButtonFlag)
            {                
                base.Write(ref bw);
            }

            // Header fields are written one by one in declaration order, giving the 8 bytes that
            // GetSize counts.
            bw.WriteByte(this.m_HeaderRangeStruct.m_byHeaderSize);
            bw.WriteByte(this.m_HeaderRangeStruct.m_byPartID);
            bw.WriteShort(this.m_HeaderRangeStruct.m_nPartNo);
            bw.WriteInt(this.m_HeaderRangeStruct.m_iCurrentMode);

            //3___文字列の4nアラインを固定的に行うため、独自処理を使わない
            // 標準機能に変更した(LDRでも固定的に行う)
            bw.WriteString(m_sPartsNameForPartsData2);
            // A placeholder empty string keeps the layout. Read reads it into strTemp and drops
            // it, and GetSize counts its aligned length.
            bw.WriteString(string.Empty);

            bw.WriteByte(this.m_ActionDataRange1Struct.m_byActionModeOrDataType);
            bw.WriteByte(this.m_ActionDataRange1Struct.m_byDummy1);
            bw.WriteByte(this.m_ActionDataRange1Struct.m_byKeyType);
            bw.WriteByte(this.m_ActionDataRange1Struct.m_byDummy2);
            bw.WriteInt(this.m_ActionDataRange1Struct.m_iOnData);
            bw.WriteInt(this.m_ActionDataRange1Struct.m_iOffData);
            // Device data sits between range 1 and range 2. ReadDeviceData must read it at the
            // same position.
            WriteDeviceData(ref bw, m_DeviceInformationStruct);

            // These four bytes are the constant 4 added in GetSize.
            bw.WriteByte(this.m_ActionDataRange2Struct.m_byDummy3);
            bw.WriteByte(this.m_ActionDataRange2Struct.m_byLanguageSet);
            bw.WriteByte(this.m_ActionDataRange2Struct.m_byDummy4Array[0]);
            bw.WriteByte(this.m_ActionDataRange2Struct.m_byDummy4Array[1]);

            // Range 3 is always written, in declaration order, 8 bytes in total.
            bw.WriteShort(this.m_ActionDataRange3Struct.m_iSrc_byte);
            bw.WriteShort(this.m_ActionDataRange3Struct.m_iDst_byte);
            bw.WriteShort(this.m_ActionDataRange3Struct.m_iInterface_no);
            bw.WriteByte(this.m_ActionDataRange3Struct.m_byStation_no);
            bw.WriteByte(this.m_ActionDataRange3Struct.DownloadProjectParameter);
            // Range 4 is present only for PLC device transfer read or write on interface 3.
            // ReadActionDataRange34 and GetVariableActionDataRangeSize use this same test, and all
            // three must stay in step.
            if (this.m_ActionDataRange1Struct.m_iOnData == WindOIN.KEYCODE_PLC_DEVICE_DATATRANSFER_READ ||
                this.m_ActionDataRange1Struct.m_iOnData == WindOIN.KEYCODE_PLC_DEVICE_DATATRANSFER_WRITE)
            {
                if (this.m_ActionDataRange3Struct.m_iInterface_no == 3)
                {
                    bw.WriteByte(this.m_ActionDataRange4Struct.ethernetDestination);
                    bw.WriteByte(this.m_ActionDataRange4Struct.userWebPageFlag);
                    bw.WriteShort(this.m_ActionDataRange4Struct.plcPort);
                }
            }

            // For line-chart group buttons the two byte-count fields carry the group number, so no
            // path strings follow even though those fields are non-zero.
            if (!Helper.IsLineChartGroupKeyButton(this.m_ActionDataRange1Struct.m_iOnData))
            {
                // A zero byte count means no source string is in the file, and Read relies on the
                // same test to skip it.
                if (this.m_ActionDataRange3Struct.m_iSrc_byte != 0)
                {
                    bw.WriteString(m_sSourcePath);
                }

                if (this.m_ActionDataRange3Struct.m_iDst_byte != 0)
                {
                    bw.WriteString(m_sDestinationPath);
                }
            }

        }

        //////////////////////////////////////////////////////////////////////////
        //機能    : O/P ファイル読込
        //          この関数は文字列キー ボタン SOの O/P, SCPファイル からの読込
        //　        を行います。
        //引数    :
        //[in]  BinaryWriterEx rw:   O/Pまたは SCPファイル ストリーム
        //[out] なし
        //[in, out] なし
        //戻り値  :なし
        //          
        //////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// read
        /// </summary>
        /// <param name="rw"></param>
        public override void Read(ref BinaryReaderEx rw)
        {
            // Read always starts with the base record.
            base.Read(ref rw);

            // The fields are read in the same order Write emits them. A change to either side
            // shifts every later field.
            m_HeaderRangeStruct.m_byHeaderSize = rw.ReadByte();
            m_HeaderRangeStruct.m_byPartID = rw.ReadByte();

            m_HeaderRangeStruct.m_nPartNo = rw.ReadShort();
            m_HeaderRangeStruct.m_iCurrentMode = rw.ReadInt32();

            //3___文字列の4nアラインを固定的に行うため、独自処理を使わない
            // 標準機能に変更した(LDRでも固定的に行う)
            m_sPartsNameForPartsData2 = rw.ReadString();

            //先にファイルから読み込んでしまう
            string strTemp = string.Empty;
            // The second string is read only to move the stream past it. Its value is not kept.
            strTemp = rw.ReadString();

            m_ActionDataRange1Struct.m_byActionModeOrDataType = rw.ReadByte();
            m_ActionDataRange1Struct.m_byDummy1 = rw.ReadByte();
            m_ActionDataRange1Struct.m_byKeyType = rw.ReadByte();
            m_ActionDataRange1Struct.m_byDummy2 = rw.ReadByte();
            m_ActionDataRange1Struct.m_iOnData = rw.ReadInt32();
            m_ActionDataRange1Struct.m_iOffData = rw.ReadInt32();
            // Device data is read between range 1 and range 2, the same position where Write put
            // it.
            m_DeviceInformationStruct = ReadDeviceData(rw);

            m_ActionDataRange2Struct.m_byDummy3 = rw.ReadByte();
            m_ActionDataRange2Struct.m_byLanguageSet = rw.ReadByte();
            // This needs the two-byte array that the constructors allocate.
            m_ActionDataRange2Struct.m_byDummy4Array[0] = rw.ReadByte();
            m_ActionDataRange2Struct.m_byDummy4Array[1] = rw.ReadByte();
            // The variable tail is read by a virtual method so that a derived record can change
            // it. It depends on m_iOnData, which has just been read above.
            ReadActionDataRange34(rw);

        }

        //ファイルからの読込処理ここから
        //-------------------------------------------------------------
        protected virtual void ReadActionDataRange34(BinaryReaderEx br)
        {
            m_ActionDataRange3Struct.m_iSrc_byte = br.ReadShort();
            m_ActionDataRange3Struct.m_iDst_byte = br.ReadShort();
            m_ActionDataRange3Struct.m_iInterface_no = br.ReadShort();
            m_ActionDataRange3Struct.m_byStation_no = br.ReadByte();
            m_ActionDataRange3Struct.DownloadProjectParameter = (byte)br.ReadByte();

            // Range 4 is expected only for device transfer read or write on interface 3. Reading
            // it in any other case would misalign every later field.
            if (this.m_ActionDataRange1Struct.m_iOnData == WindOIN.KEYCODE_PLC_DEVICE_DATATRANSFER_READ ||
                this.m_ActionDataRange1Struct.m_iOnData == WindOIN.KEYCODE_PLC_DEVICE_DATATRANSFER_WRITE)
            {
                if (this.m_ActionDataRange3Struct.m_iInterface_no == 3)
                {
                    m_ActionDataRange4Struct.ethernetDestination = br.ReadByte();
                    m_ActionDataRange4Struct.userWebPageFlag = br.ReadByte();
                    m_ActionDataRange4Struct.plcPort = br.ReadUShort();
                }
            }

            // For line-chart group buttons no strings follow, whatever the byte-count fields hold.
            if (!Helper.IsLineChartGroupKeyButton(this.m_ActionDataRange1Struct.m_iOnData))
            {
                if (this.m_ActionDataRange3Struct.m_iSrc_byte != 0)
                {
                    // The string is read only when the stored byte count is non-zero. Otherwise
                    // m_sSourcePath keeps its current value.
                    m_sSourcePath = br.ReadString();
                }
                if (this.m_ActionDataRange3Struct.m_iDst_byte != 0)
                {
                    m_sDestinationPath = br.ReadString();
                }

            }

        }

        /// <summary>
        /// get size
        /// </summary>
        /// <returns></returns>
        public override uint GetSize()
        {
            // The total is the base record size plus this record, so it matches what Write
            // produces when the base record is also written.
            uint resultSize = 0;

            resultSize = base.GetSize();

            // まず、固定
            resultSize += (uint)Marshal.SizeOf(m_HeaderRangeStruct);
            // 次に変化

            //文字列の長さについては、4アラインを行う
            resultSize += (uint)Helper.Get4nAlignedTextLength(this.m_sPartsNameForPartsData2);
            // Counts the empty placeholder string that Write emits after the parts name.
            resultSize += (uint)Helper.Get4nAlignedTextLength(string.Empty);
            // Range 1 adds 12 bytes. The device struct follows, sized by marshalling.
            resultSize += (uint)Marshal.SizeOf(m_ActionDataRange1Struct);
            resultSize += (uint)Marshal.SizeOf(m_DeviceInformationStruct);

            // Range 2 is counted as the four bytes that Write emits.
            resultSize += 4;   // Set Text, language

            // The size of range 3 and the optional tail comes from a virtual method, which stays
            // paired with ReadActionDataRange34.
            resultSize += GetVariableActionDataRangeSize();
            return resultSize;
        }

        /// <summary>
        /// Adds 8 for range 3, then the aligned path lengths and range 4 under the same conditions
        /// Write uses. The summing order differs from the write order, which does not change the
        /// total.
        /// </summary>
        protected virtual uint GetVariableActionDataRangeSize()
        {
            uint resultSize = 0;
            resultSize += (uint)Marshal.SizeOf(m_ActionDataRange3Struct);
            if (!Helper.IsLineChartGroupKeyButton(this.m_ActionDataRange1Struct.m_iOnData))
            {
                if (this.m_ActionDataRange3Struct.m_iSrc_byte != 0)
                {
                    // Counts the aligned length, consistent with the byte count that SetData
                    // stored in m_iSrc_byte.
                    resultSize += (uint)Helper.Get4nAlignedTextLength(m_sSourcePath);
                }

                if (this.m_ActionDataRange3Struct.m_iDst_byte != 0)
                {
                    resultSize += (uint)Helper.Get4nAlignedTextLength(m_sDestinationPath);
                }

            }

            if (this.m_ActionDataRange1Struct.m_iOnData == WindOIN.KEYCODE_PLC_DEVICE_DATATRANSFER_READ ||
                this.m_ActionDataRange1Struct.m_iOnData == WindOIN.KEYCODE_PLC_DEVICE_DATATRANSFER_WRITE)
            {
                if (this.m_ActionDataRange3Struct.m_iInterface_no == 3)
                {
                    // Range 4 adds 4 bytes.
                    resultSize += (uint)Marshal.SizeOf(m_ActionDataRange4Struct);
                }
            }
            return resultSize;
        }
        //ファイルからの読込処理ここまで
        //-------------------------------------------------------------


        //////////////////////////////////////////////////////////////////////////
        //機能    : リードテーブル作成
        //          この関数はPLCデバイスからデータ読込を行うデータ変化検知の作成
        //          のための追加処理を行います。
        //引数    :
        //[in]  なし
        //[out] なし
        //[in, out] ReadTable :  PLCデバイスからデータ読込を行うデータ変化検知
        //戻り値  :なし
        //          
        //////////////////////////////////////////////////////////////////////////
        public override void GetData(ReadTableSO readTableSO)
        {
            // Registers the reference device and then the trigger and visibility trigger devices
            // in the read table.
            AddDeviceToReadTable(m_ReferenceDeviceStruct, readTableSO, true, 1, false);
            objTriggerConditionManagerSO.SetTriggerDeviceDataForReadTable(readTableSO);
            objTriggerConditionManagerSO.SetVisibleTriggerDeviceDataForReadTable(readTableSO);
        }


        //////////////////////////////////////////////////////////////////////////
        //機能    : IComponentの作成
        //          この関数はコンポーネントの作成を行います。
        //引数    :
        //[in]  ScreenCountManager a_ScreenCountManager :スクリーンカウントマネージャー
        //[out] なし
        //[in, out] なし
        //戻り値  : component
        //          
        //////////////////////////////////////////////////////////////////////////
        public override IComponent GetData(ScreenCountManager screenCountManager)
        {
            LayerOrderFrontBack layerType;
            ScreenCountManager = screenCountManager;

            // The counter is pre-incremented, so a counter at 0 gives this button EntityId 1 and
            // leaves the counter at 1.
            EntityId = ++screenCountManager.KeyButtonCounter;
            PartObjectComponent comp = new PartObjectComponent(EntityId, "KEYBUTTON");

            // Both casts view the same partDataCDC object, so label fields and key button fields
            // end up on one CDC.
            PartLabelCDC  tmpPartLabelCDC = comp.partDataCDC as PartLabelCDC;
            KeyButtonCDC tmpKeyBtnCDC = comp.partDataCDC as KeyButtonCDC;

            //3___デバイスチェック用にBackup
            GetBackupDeviceDataForPartLibrary(tmpPartLabelCDC);

            // The base call fills the shared label part and returns the layer order, which is
            // placed on the component.
            GetData(ref tmpPartLabelCDC, out layerType);

			comp.LayerOrder =layerType;
            tmpKeyBtnCDC.EntityType = eEntityType.E_KEYBUTTON;

            // Turns the stored header mode back into the CDC mode. SetData stored it through
            // GetHashCode.
            tmpKeyBtnCDC.CurrentMode = GetCurrentMode((short)m_HeaderRangeStruct.m_iCurrentMode);

            // KeyCode must be assigned before SetSubKeyCode, because that method switches on
            // KeyCode to decide where m_iOffData goes.
            tmpKeyBtnCDC.KeyCode = this.m_ActionDataRange1Struct.m_iOnData;
            SetSubKeyCode(ref tmpKeyBtnCDC, this.m_ActionDataRange1Struct.m_iOffData);
            tmpKeyBtnCDC.KeyButtonLanguageType = Helper.GetKeyButtonLanguageType(this.m_ActionDataRange2Struct.m_byLanguageSet);

            //Action_Multiの場合設定
            if (z.m_byActionOrViewMode.GetBitAtPosition(2))
            {
                tmpKeyBtnCDC.ActionModeForMultiFunction = eActionMode.E_MULTI;
            }
            else if (!z.m_byActionOrViewMode.GetBitAtPosition(2))
            {
                tmpKeyBtnCDC.ActionModeForMultiFunction = eActionMode.Normal;
            }

            tmpKeyBtnCDC.InterfaceNo = this.m_ActionDataRange3Struct.m_iInterface_no;

            tmpKeyBtnCDC.DownloadProjectParameter = this.m_ActionDataRange3Struct.DownloadProjectParameter;
            // Both paths are copied as stored. The transfer branches below may move one of them
            // into an IP field and clear it.
            tmpKeyBtnCDC.SourcePath = this.m_sSourcePath;
            tmpKeyBtnCDC.DestinationPath = this.m_sDestinationPath;

            // Example: a device transfer write on interface 3 that SetData saved with the IP
            // option has ethernetDestination 1 and the IP in m_sSourcePath, so SrcIPAddress gets
            // that string, SourcePath becomes empty, and SrcStationNoOrIPaddrChecked is false.
            if (WindOIN.KEYCODE_PLC_DEVICE_DATATRANSFER_WRITE == tmpKeyBtnCDC.KeyCode)
            {
                if (tmpKeyBtnCDC.InterfaceNo == 3)
                {
                    tmpKeyBtnCDC.srcStationNoDeviceIDVisible = this.m_ActionDataRange3Struct.m_byStation_no;
                    // A stored 0 means the station-number option, which appears as the checked
                    // state.
                    tmpKeyBtnCDC.SrcStationNoOrIPaddrChecked = (this.m_ActionDataRange4Struct.ethernetDestination == 0x00);
                    tmpKeyBtnCDC.SrcPortNo = this.m_ActionDataRange4Struct.plcPort;
                    if (this.m_ActionDataRange4Struct.ethernetDestination == 0x01)
                    {
                        tmpKeyBtnCDC.SrcIPAddress = this.m_sSourcePath;
                        tmpKeyBtnCDC.SourcePath = string.Empty;
                    }
                }
                else
                {
                    // On other interfaces the station number goes to the SlaveNo-visible field.
                    tmpKeyBtnCDC.srcStationNoSlaveNoVisible = this.m_ActionDataRange3Struct.m_byStation_no;
                }
            }
            else if (WindOIN.KEYCODE_PLC_DEVICE_DATATRANSFER_READ == tmpKeyBtnCDC.KeyCode)
            {
                // For a read transfer the destination side is used: the IP address comes from
                // m_sDestinationPath when ethernetDestination is 1.
                if (tmpKeyBtnCDC.InterfaceNo == 3)
                {
                    tmpKeyBtnCDC.destStationNoDeviceIDVisible = this.m_ActionDataRange3Struct.m_byStation_no;
                    tmpKeyBtnCDC.DestStationNoOrIPaddrChecked = (this.m_ActionDataRange4Struct.ethernetDestination == 0x00);
                    tmpKeyBtnCDC.DestPortNo = this.m_ActionDataRange4Struct.plcPort;
                    if (this.m_ActionDataRange4Struct.ethernetDestination == 0x01)
                    {
                        tmpKeyBtnCDC.DestIPAddress = this.m_sDestinationPath;
                        tmpKeyBtnCDC.DestinationPath = string.Empty;
                    }
                }
                else
                {
                    tmpKeyBtnCDC.destStationNoSlaveNoVisible = this.m_ActionDataRange3Struct.m_byStation_no;
                }
            }



            // Component bounds are taken from the label data filled by the base GetData call.
            comp.StartPoint = new Point(tmpPartLabelCDC.ptStart.X, tmpPartLabelCDC.ptStart.Y);
            comp.EndPoint = new Point(tmpPartLabelCDC.ptEnd.X, tmpPartLabelCDC.ptEnd.Y);

            return comp;

        }

        //Multi機能用
        public IComponent GetDataForMultiFunctionButton(ScreenCountManager screenCountManager)
        {
            ScreenCountManager = screenCountManager;

            // Uses the same pre-increment of KeyButtonCounter as GetData, so both paths share one
            // id sequence.
            EntityId = ++screenCountManager.KeyButtonCounter;
            PartObjectComponent comp = new PartObjectComponent(EntityId, "KEYBUTTON");

            PartLabelCDC tmpPartLabelCDC = comp.partDataCDC as PartLabelCDC;
            KeyButtonCDC tmpKeyBtnCDC = comp.partDataCDC as KeyButtonCDC;

            //3___デバイスチェック用にBackup
            GetBackupDeviceDataForPartLibrary(tmpPartLabelCDC);

            // The multi-function overload fills the shared label part but returns no layer order.
            // The layer order is set at the end of this method.
            GetDataForMultiFunctionButton(ref tmpPartLabelCDC);

            tmpKeyBtnCDC.EntityType = eEntityType.E_KEYBUTTON;

            tmpKeyBtnCDC.CurrentMode = GetCurrentMode((short)m_HeaderRangeStruct.m_iCurrentMode);

            // KeyCode is assigned before SetSubKeyCode for the same reason as in GetData.
            tmpKeyBtnCDC.KeyCode = this.m_ActionDataRange1Struct.m_iOnData;
            SetSubKeyCode(ref tmpKeyBtnCDC, this.m_ActionDataRange1Struct.m_iOffData);
            tmpKeyBtnCDC.KeyButtonLanguageType = Helper.GetKeyButtonLanguageType(this.m_ActionDataRange2Struct.m_byLanguageSet);

            //Action_Multiの場合設定
            if (z.m_byActionOrViewMode.GetBitAtPosition(2))
            {
                tmpKeyBtnCDC.ActionModeForMultiFunction = eActionMode.E_MULTI;
            }
            else if (!z.m_byActionOrViewMode.GetBitAtPosition(2))
            {
                tmpKeyBtnCDC.ActionModeForMultiFunction = eActionMode.Normal;
            }

            tmpKeyBtnCDC.InterfaceNo = this.m_ActionDataRange3Struct.m_iInterface_no;

            tmpKeyBtnCDC.DownloadProjectParameter = this.m_ActionDataRange3Struct.DownloadProjectParameter;
            tmpKeyBtnCDC.SourcePath = this.m_sSourcePath;
            tmpKeyBtnCDC.DestinationPath = this.m_sDestinationPath;

            // Same station, port and IP mapping as GetData. The station number is assigned after
            // the IP handling here, but the fields involved are independent.
            if (WindOIN.KEYCODE_PLC_DEVICE_DATATRANSFER_WRITE == tmpKeyBtnCDC.KeyCode)
            {
                if (tmpKeyBtnCDC.InterfaceNo == 3)
                {
                    tmpKeyBtnCDC.SrcStationNoOrIPaddrChecked = (this.m_ActionDataRange4Struct.ethernetDestination == 0x00);
                    tmpKeyBtnCDC.SrcPortNo = this.m_ActionDataRange4Struct.plcPort;
                    if (this.m_ActionDataRange4Struct.ethernetDestination == 0x01)
                    {
                        tmpKeyBtnCDC.SrcIPAddress = this.m_sSourcePath;
                        tmpKeyBtnCDC.SourcePath = string.Empty;
                    }
                    tmpKeyBtnCDC.srcStationNoDeviceIDVisible = this.m_ActionDataRange3Struct.m_byStation_no;
                }
                else
                {
                    tmpKeyBtnCDC.srcStationNoSlaveNoVisible = this.m_ActionDataRange3Struct.m_byStation_no;
                }
            }
            else if (WindOIN.KEYCODE_PLC_DEVICE_DATATRANSFER_READ == tmpKeyBtnCDC.KeyCode)
            {
                if (tmpKeyBtnCDC.InterfaceNo == 3)
                {
                    tmpKeyBtnCDC.DestStationNoOrIPaddrChecked = (this.m_ActionDataRange4Struct.ethernetDestination == 0x00);
                    tmpKeyBtnCDC.DestPortNo = this.m_ActionDataRange4Struct.plcPort;
                    if (this.m_ActionDataRange4Struct.ethernetDestination == 0x01)
                    {
                        tmpKeyBtnCDC.DestIPAddress = this.m_sDestinationPath;
                        tmpKeyBtnCDC.DestinationPath = string.Empty;
                    }
                    tmpKeyBtnCDC.destStationNoDeviceIDVisible = this.m_ActionDataRange3Struct.m_byStation_no;
                }
                else
                {
                    tmpKeyBtnCDC.destStationNoSlaveNoVisible = this.m_ActionDataRange3Struct.m_byStation_no;
                }
            }


            comp.StartPoint = new Point(tmpPartLabelCDC.ptStart.X, tmpPartLabelCDC.ptStart.Y);
            comp.EndPoint = new Point(tmpPartLabelCDC.ptEnd.X, tmpPartLabelCDC.ptEnd.Y);

            // A z.layerFlg of 1 puts the part on the front layer; any other value puts it on the
            // back layer.
            comp.LayerOrder = z.layerFlg == 1 ? LayerOrderFrontBack.FRONT_LAYER : LayerOrderFrontBack.BACK_LAYER;

            return comp;
        }

        /// <summary>
        /// Set name for multi function button.
        /// </summary>
        /// <param name="component">Component.</param>
        public void SetNameForMultiFunctionButton(IComponent component)
        {

            // The component must be a PartObjectComponent, or the member access on the null result
            // of the cast throws.
            PartLabelCDC tmpPartLabelCDC = (component as PartObjectComponent).partDataCDC as PartLabelCDC;

            SetNameForMultiFunctionButton(ref tmpPartLabelCDC);
        }

        //////////////////////////////////////////////////////////////////////////
        //機能    :  SO の作成
        //          この関数は、キー ボタン SO の作成を行います。
        //引数    :
        //[in]  Component a_Component:    コンポーネント
        //[out] なし
        //[in, out] なし
        //戻り値  :なし
        //          
        //////////////////////////////////////////////////////////////////////////
        public override void SetData(IComponent component)
        {
            // Both casts view the same partDataCDC object. The key button fields are read through
            // one and the label fields are passed on through the other.
            KeyButtonCDC tmpKeyBtnCDC = (component as PartObjectComponent).partDataCDC as KeyButtonCDC;

            PartLabelCDC tmpPartLabelCDC = (component as PartObjectComponent).partDataCDC as PartLabelCDC;

            //２ステート対応のため。
            SetData(ref tmpPartLabelCDC, component.LayerOrder);

            // Each call consumes the next serial number, so the first part numbered from a counter
            // at 0 gets 1. The value is cast to short.
            m_HeaderRangeStruct.m_nPartNo = (short)(++ScreenCountManager.WriteCommandSerialNo);
            int nLen4n1 = 0;
            // Multi-function buttons count the aligned length of m_sPartsName, and other buttons
            // count m_sPartsNameForPartsData2.
            if (IsMultiButtonFlag)
            {
                nLen4n1 = WindOINV3.CDC.Helper.Get4nAlignedTextLength(m_sPartsName);
            }
            else
            {
                nLen4n1 = WindOINV3.CDC.Helper.Get4nAlignedTextLength(m_sPartsNameForPartsData2);
            }

            int nLen4n3 = WindOINV3.CDC.Helper.Get4nAlignedTextLength(string.Empty);

            // The header size is 8 plus the two aligned string lengths, then cast to byte.
            m_HeaderRangeStruct.m_byHeaderSize = (byte)(Marshal.SizeOf(m_HeaderRangeStruct) + nLen4n1 + nLen4n3);

            // The mode is stored through GetHashCode and turned back by GetCurrentMode in GetData.
            m_HeaderRangeStruct.m_iCurrentMode = tmpKeyBtnCDC.CurrentMode.GetHashCode();


            // The byte is reset first so that only bits 1, 6 and 7 end up set.
            m_ActionDataRange1Struct.m_byActionModeOrDataType = 0x00;

            BitOperations.SetBitAtPosition(ref m_ActionDataRange1Struct.m_byActionModeOrDataType, 1, true);
            BitOperations.SetBitAtPosition(ref m_ActionDataRange1Struct.m_byActionModeOrDataType, 6, true);
            BitOperations.SetBitAtPosition(ref m_ActionDataRange1Struct.m_byActionModeOrDataType, 7, true);

            m_ActionDataRange1Struct.m_byKeyType = 0x01;

            m_ActionDataRange1Struct.m_iOnData = tmpKeyBtnCDC.KeyCode;

            // The sub key code depends on the key code. GetSubKeyCode picks the popup screen,
            // scroll size or media value.
            m_ActionDataRange1Struct.m_iOffData = GetSubKeyCode(tmpKeyBtnCDC);

            m_ActionDataRange2Struct.m_byLanguageSet = Helper.GetKeyButtonLanguageType(tmpKeyBtnCDC.KeyButtonLanguageType);

            // The device struct is zeroed, so WriteDeviceData writes zeros for this part.
            m_DeviceInformationStruct.DeviceID = 0;
            m_DeviceInformationStruct.PortNo = 0;
            m_DeviceInformationStruct.Bit = 0;
            m_DeviceInformationStruct.Address = 0;

            //Multiの場合設定

            if (tmpKeyBtnCDC.ActionModeForMultiFunction != eActionMode.No)
            {
                switch (tmpKeyBtnCDC.ActionModeForMultiFunction)
                {
                    case eActionMode.Normal:
                        BitOperations.SetBitAtPosition(ref z.m_byActionOrViewMode, 2, false);
                       break;
                    case eActionMode.E_MULTI:
                        BitOperations.SetBitAtPosition(ref z.m_byActionOrViewMode, 2, true);
                        break;
                } 
            }


            // Only these transfer key codes take paths and station numbers from the CDC. For other
            // keys the paths and range 3 keep what they held before.
            if (tmpKeyBtnCDC.KeyCode == WindOIN.KEYCODE_PLC_DEVICE_DATATRANSFER_READ ||
                WindOIN.KEYCODE_USB_FILETRANSFER_PC_WRITE == tmpKeyBtnCDC.KeyCode ||
                WindOIN.KEYCODE_PLC_DEVICE_DATATRANSFER_WRITE == tmpKeyBtnCDC.KeyCode ||
                WindOIN.KEYCODE_PLC_DATATRANSFER_STRING == tmpKeyBtnCDC.KeyCode ||
                WindOIN.KEYCODE_USB_FILETRANSFER_PLC_WRITE == tmpKeyBtnCDC.KeyCode)
            {
                // Device read and USB PC-write keep the source path. A device read on interface 3
                // with the IP option stores the destination IP in m_sDestinationPath.
                if (WindOIN.KEYCODE_PLC_DEVICE_DATATRANSFER_READ == tmpKeyBtnCDC.KeyCode || WindOIN.KEYCODE_USB_FILETRANSFER_PC_WRITE == tmpKeyBtnCDC.KeyCode)
                {
                    m_sSourcePath = tmpKeyBtnCDC.SourcePath;

                    // An unchecked station option means the IP option. GetData later reverses this
                    // when ethernetDestination is 1.
                    if (WindOIN.KEYCODE_PLC_DEVICE_DATATRANSFER_READ == tmpKeyBtnCDC.KeyCode &&
                        tmpKeyBtnCDC.InterfaceNo == 3 && tmpKeyBtnCDC.DestStationNoOrIPaddrChecked == false)
                    {
                        m_sDestinationPath = tmpKeyBtnCDC.DestIPAddress;
                    }

                    if (tmpKeyBtnCDC.InterfaceNo == 3)
                    {
                        m_ActionDataRange3Struct.m_byStation_no = tmpKeyBtnCDC.destStationNoDeviceIDVisible;
                    }
                    else
                    {
                        m_ActionDataRange3Struct.m_byStation_no = tmpKeyBtnCDC.destStationNoSlaveNoVisible;
                    }
                }
                else if (WindOIN.KEYCODE_PLC_DEVICE_DATATRANSFER_WRITE == tmpKeyBtnCDC.KeyCode ||
                        WindOIN.KEYCODE_USB_FILETRANSFER_PLC_WRITE == tmpKeyBtnCDC.KeyCode)
                {
                    // Device write and USB PLC-write keep the destination path. A device write on
                    // interface 3 with the IP option stores the source IP in m_sSourcePath.
                    m_sDestinationPath = tmpKeyBtnCDC.DestinationPath;
                    if (WindOIN.KEYCODE_PLC_DEVICE_DATATRANSFER_WRITE == tmpKeyBtnCDC.KeyCode && tmpKeyBtnCDC.InterfaceNo == 3 && tmpKeyBtnCDC.SrcStationNoOrIPaddrChecked == false)
                    {
                        m_sSourcePath = tmpKeyBtnCDC.SrcIPAddress;
                    }

                    if (tmpKeyBtnCDC.InterfaceNo == 3)
                    {
                        m_ActionDataRange3Struct.m_byStation_no = tmpKeyBtnCDC.srcStationNoDeviceIDVisible;
                    }
                    else
                    {
                        m_ActionDataRange3Struct.m_byStation_no = tmpKeyBtnCDC.srcStationNoSlaveNoVisible;
                    }
                }
                else if (WindOIN.KEYCODE_PLC_DATATRANSFER_STRING == tmpKeyBtnCDC.KeyCode)
                {
                    // The string transfer key keeps both paths as given.
                    m_sSourcePath = tmpKeyBtnCDC.SourcePath;
                    m_sDestinationPath = tmpKeyBtnCDC.DestinationPath;
                }



                // The interface number and range 4 are set only for device transfer read or write.
                // That matches the condition under which range 4 is written.
                if (WindOIN.KEYCODE_PLC_DEVICE_DATATRANSFER_WRITE == tmpKeyBtnCDC.KeyCode
                    || WindOIN.KEYCODE_PLC_DEVICE_DATATRANSFER_READ == tmpKeyBtnCDC.KeyCode)
                {
                    m_ActionDataRange3Struct.m_iInterface_no = tmpKeyBtnCDC.InterfaceNo;
                    // Any true value of BTransferUserWebPage is stored as 1 and false as 0.
                    m_ActionDataRange4Struct.userWebPageFlag = (byte)(tmpKeyBtnCDC.BTransferUserWebPage != false ? 1 : 0);

                    if (WindOIN.KEYCODE_PLC_DEVICE_DATATRANSFER_WRITE == tmpKeyBtnCDC.KeyCode && tmpKeyBtnCDC.InterfaceNo == 3)
                    {
                        // Example: SrcStationNoOrIPaddrChecked false gives ethernetDestination 1
                        // and plcPort equal to SrcPortNo. True gives ethernetDestination 0 and
                        // port 0.
                        m_ActionDataRange4Struct.ethernetDestination = (byte)(tmpKeyBtnCDC.SrcStationNoOrIPaddrChecked == false ? 1 : 0);
                        m_ActionDataRange4Struct.plcPort = tmpKeyBtnCDC.SrcStationNoOrIPaddrChecked == true ? (ushort)0 : tmpKeyBtnCDC.SrcPortNo;
                        m_ActionDataRange3Struct.m_byStation_no = tmpKeyBtnCDC.srcStationNoDeviceIDVisible;
                    }
                    else if (WindOIN.KEYCODE_PLC_DEVICE_DATATRANSFER_WRITE == tmpKeyBtnCDC.KeyCode && tmpKeyBtnCDC.InterfaceNo != 3)
                    {
                        m_ActionDataRange3Struct.m_byStation_no = tmpKeyBtnCDC.srcStationNoSlaveNoVisible;
                    }
                    else if (WindOIN.KEYCODE_PLC_DEVICE_DATATRANSFER_READ == tmpKeyBtnCDC.KeyCode && tmpKeyBtnCDC.InterfaceNo == 3)
                    {
                        // The read side takes the same values from the Dest fields.
                        m_ActionDataRange4Struct.ethernetDestination = (byte)(tmpKeyBtnCDC.DestStationNoOrIPaddrChecked == false ? 1 : 0);
                        m_ActionDataRange4Struct.plcPort = tmpKeyBtnCDC.DestStationNoOrIPaddrChecked == true ? (ushort)0 : tmpKeyBtnCDC.DestPortNo;
                        m_ActionDataRange3Struct.m_byStation_no = tmpKeyBtnCDC.destStationNoDeviceIDVisible;
                    }
                    else if (WindOIN.KEYCODE_PLC_DEVICE_DATATRANSFER_READ == tmpKeyBtnCDC.KeyCode && tmpKeyBtnCDC.InterfaceNo != 3)
                    {
                        m_ActionDataRange3Struct.m_byStation_no = tmpKeyBtnCDC.destStationNoSlaveNoVisible;
                    }
                }
            }

            // Line-chart group buttons reuse the two byte-count fields for the group number
            // instead of path lengths.
            if (Helper.IsLineChartGroupKeyButton(tmpKeyBtnCDC.KeyCode))
            {
                uint groupNumber = groupNumberSO.GetGroupNumber();
                // The low 16 bits go to src and the high 16 bits to dst. For example, 0x00020005
                // gives src 5 and dst 2. Halves of 0x8000 or more come out negative after the cast
                // to short.
                m_ActionDataRange3Struct.m_iSrc_byte = (short)(groupNumber & 0x0000FFFF);
                m_ActionDataRange3Struct.m_iDst_byte = (short)(groupNumber >> 16);
            }
            else
            {
                // When a path is empty, its count is not changed here.
                if (m_sSourcePath != string.Empty)
                {
                    //srcFileNameは\0も含めてデータサイズになる
                    m_ActionDataRange3Struct.m_iSrc_byte = (short)WindOINV3.CDC.Helper.Get4nAlignedTextLength(m_sSourcePath);
                }

                if (m_sDestinationPath != string.Empty)
                {
                    //dstFileNameは\0も含めてデータサイズになる
                    m_ActionDataRange3Struct.m_iDst_byte = (short)WindOINV3.CDC.Helper.Get4nAlignedTextLength(m_sDestinationPath);
                }
            }

            m_ActionDataRange3Struct.DownloadProjectParameter = tmpKeyBtnCDC.DownloadProjectParameter;

            // The backup runs after all key button fields have been set, and only for part-library
            // parts whose CDC is not on its first save.
            SetBackupDeviceDataForPartLibrary(tmpPartLabelCDC);
        }

        //Multi機能用
        public void SetDataForMultiFunctionButton(IComponent component)
        {
            PartLabelCDC tmpPartLabelCDC = (component as PartObjectComponent).partDataCDC as PartLabelCDC;

            SetDataForMultiFunctionButton(ref tmpPartLabelCDC);
        }

        //////////////////////////////////////////////////////////////////////////
        //機能    : LD, Phase 1.5 データ スワップ
        //          この関数は、部品 Link データの作成をスワップを行います。
        //          を行います。
        //引数    :
        //[in]  PartsLinkData a_PartsLinkData :共用体 部品Link データ
        //      uint a_uiPartsDataPtr   :部品データポインタ
        //[out] なし
        //[in, out] なし
        //戻り値  :なし
        //          
        //////////////////////////////////////////////////////////////////////////

        /// <summary>
        /// set parts link data
        /// </summary>
        /// <param name="a_pPartsLinkData"></param>
        /// <param name="a_uiPartsDataPtr"></param>
        public override void SetPartsLinkData(ref PartsLinkData a_pPartsLinkData, uint a_uiPartsDataPtr)
        {
            // The first entry describes the base part with link type 16 and part ID 7, and points
            // at the start of the parts data.
            a_pPartsLinkData.m_PartsLinkData1Struct.m_byLinkType = 16;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_byPartID = 7;
            // base.m_HeaderRangeStruct is the base class's header, not this class's field of the
            // same name.
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nPartNo = base.m_HeaderRangeStruct.m_nPartNo;
            // The display position is truncated to short.
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointX = (short)m_ptLeftTop.X;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointY = (short)m_ptLeftTop.Y;
            a_pPartsLinkData.m_PartsLinkData1Struct.m_iPartDataPointer = a_uiPartsDataPtr;
            // Only the local copy of the pointer moves. Example: a start of 0x100 with a base size
            // of 0x40 gives 0x140 for the second entry.
            a_uiPartsDataPtr += base.GetSize();

            // The second entry describes this key button record, with link type 48 and part ID 51,
            // right after the base record.
            a_pPartsLinkData.m_PartsLinkData2Struct.m_byLinkType = 48;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_byPartID = 51;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nPartNo = m_HeaderRangeStruct.m_nPartNo;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nDisplayPointX = (short)m_ptLeftTop.X;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_nDisplayPointY = (short)m_ptLeftTop.Y;
            a_pPartsLinkData.m_PartsLinkData2Struct.m_iPartDataPointer = a_uiPartsDataPtr;

        }



        /// <summary>
        /// Builds the value stored in m_iOffData from the field that matters for the key code, and
        /// SetSubKeyCode reverses it. Key codes not listed give 0.
        /// </summary>
        public int GetSubKeyCode(KeyButtonCDC tmpKeyBtnCDC)
        {
            int intSubKeyCode = 0;

            switch (tmpKeyBtnCDC.KeyCode)
            {
                case WindOIN.KEYCODE_DISP:
                    intSubKeyCode = tmpKeyBtnCDC.PopupScreenNo;
                    break;

                case WindOIN.KEYCODE_SCROLL_WINDOW:
                case WindOIN.KEYCODE_SCROLL_WINDOW_FREE:
                case WindOIN.KEYCODE_SCROLL_COMPONENT:
                case WindOIN.KEYCODE_SCROLL_COMPONENT_FREE:
                case WindOIN.KEYCODE_SCROLL_THE_DIRECT_INSIDE_COMPONENT:
                case WindOIN.KEYCODE_SCROLL_THE_DIRECT_INSIDE_COMPONENT_FREE:
                    intSubKeyCode = tmpKeyBtnCDC.ScrollSizeNo;
                    break;

                case WindOIN.KEYCODE_MEDIA_APPLICATION:
                    // A current OI type reporting dual channel with AVI movie always gives 1,
                    // whatever IsMovieAndVideoSettings holds.
                    if (CurrentOITypeHelper.Instance.CurrentOIType.IsDualChannelAndAVIMovie())
                    {
                        intSubKeyCode = 1;
                    }
                    else if (tmpKeyBtnCDC.IsMovieAndVideoSettings)
                    {
                        intSubKeyCode = 0;
                    }
                    else
                    {
                        intSubKeyCode = 1;
                    }
                    break;

                case WindOIN.KEYCODE_MEDIA_PLAYER:
                    intSubKeyCode = 1;
                    break;

                default:
                    intSubKeyCode = 0;
                    break;
            }

            return intSubKeyCode;
        }

        /// <summary>
        /// Reverse of GetSubKeyCode. tmpKeyBtnCDC.KeyCode must already be set, because the switch
        /// reads it.
        /// </summary>
        public void SetSubKeyCode(ref KeyButtonCDC tmpKeyBtnCDC, int subKeyCodeValue)
        {
            switch (tmpKeyBtnCDC.KeyCode)
            {
                case WindOIN.KEYCODE_DISP:
                    tmpKeyBtnCDC.PopupScreenNo = subKeyCodeValue;
                    break;

                case WindOIN.KEYCODE_SCROLL_WINDOW:
                case WindOIN.KEYCODE_SCROLL_WINDOW_FREE:
                case WindOIN.KEYCODE_SCROLL_COMPONENT:
                case WindOIN.KEYCODE_SCROLL_COMPONENT_FREE:
                case WindOIN.KEYCODE_SCROLL_THE_DIRECT_INSIDE_COMPONENT:
                case WindOIN.KEYCODE_SCROLL_THE_DIRECT_INSIDE_COMPONENT_FREE:
                    tmpKeyBtnCDC.ScrollSizeNo = subKeyCodeValue;
                    break;

                case WindOIN.KEYCODE_MEDIA_APPLICATION:
                    // A stored 1 becomes false and any other value becomes true. A value written
                    // as 1 for a dual-channel type therefore reads back as false.
                    if (subKeyCodeValue == 1)
                    {
                        tmpKeyBtnCDC.IsMovieAndVideoSettings = false;
                    }
                    else
                    {
                        tmpKeyBtnCDC.IsMovieAndVideoSettings = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// Only part-library parts whose CDC is not on its first save are backed up. Other parts
        /// return without changes.
        /// </summary>
        public override void SetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            if (IsPartLibrary && cdc.IsPartLibFirstSave == false)
            {
                // The input and visibility condition data are kept in the trigger condition
                // manager, and GetBackupDeviceDataForPartLibrary returns them to a CDC later.
                objTriggerConditionManagerSO.SetInputConditionDataFirPartLibBackup(cdc.InputConditionData);
                objTriggerConditionManagerSO.SetVisibleConditionDataFirPartLibBackup(cdc.VisibleConditionData);

                //パーツライブラリの場合、外部ファイルのデータを読み込んだ時点で、単独パーツとしての値に設定されている。
                //このままでは、保存の際にデバイスチェックが行われてしまうので、とりあえず、パーツ単位で別のデバイスチェックデータを持つ
                this.SetKeepDeviceForPartLibrary(this, cdc.KeepDeviceData);
            }
        }

        /// <summary>
        /// Restores the data saved by SetBackupDeviceDataForPartLibrary into the CDC for every
        /// part-library part, with no first-save check.
        /// </summary>
        public override void GetBackupDeviceDataForPartLibrary(PartDataCDC cdc)
        {
            if (IsPartLibrary)
            {
                // KeepDeviceData is passed by ref, so the stored keep-device data can replace the
                // CDC's field itself.
                this.GetKeepDeviceForPartLibrary(this, ref cdc.KeepDeviceData);

                // The casts to ITriggerData require the stored backup objects to implement that
                // interface.
                cdc.InputConditionData
                    = (ITriggerData)objTriggerConditionManagerSO.GetInputConditionDataFirPartLibBackup();
                cdc.VisibleConditionData
                    = (ITriggerData)objTriggerConditionManagerSO.GetVisibleConditionDataFirPartLibBackup();
            }
        }
    }
}
