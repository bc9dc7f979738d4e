/*
 * Serializes a QR code display part as a fixed sequence of sections: base data, visible-trigger
 * data, header with part name and comment, general and action data ranges, per-channel info, a
 * UTF-8 message and the appearance range. WriteData and ReadData walk this sequence in the same
 * order. actionDataRangeStruct.variableStringNo is the channel count both loops use, and ReadData
 * sizes channelinfoStruct from it. GetSize adds up the same sections with 4-byte-aligned string
 * lengths, so it has to track any change to the write path. SetPartsLinkData registers the part
 * with ID 35 and the header's part number.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;

using WindLDR.Globals;
using WindOINV3.Common.HelperClasses;

using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV4.VersionUpBase.PartObjects
{
    public class QRCodeDisplaySOBase : PDContact2SOBase
    {
        #region Structs

        public struct HEADERRANGE_STRUCT
        {
            public byte headerSize;	// ヘッダサイズ
            public byte partID;		// 部品ID
            public short partNo;		// 部品No. 0固定 
            public short currentMode;	// 現在のモード初期値 1
            public short revisionNo;	// 形式のバージョン No.

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="dummy"></param>
            public HEADERRANGE_STRUCT(bool dummy)
            {
                // The argument is never read; the constructor only sets defaults, with partID 35
                // matching the ID passed in SetPartsLinkData.
                this.headerSize = 0;
                this.partID = 35;
                this.partNo = 0;
                this.currentMode = 1;
                this.revisionNo = 10;
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="headerRangeStruct">The HEADERRANGE_STRUCT object to copy from</param>
            public HEADERRANGE_STRUCT(HEADERRANGE_STRUCT headerRangeStruct)
            {
                // A shallow copy; every field here is a value type, so the result shares nothing
                // with the source.
                this = (HEADERRANGE_STRUCT)headerRangeStruct.MemberwiseClone();
            }


        }

        /// <summary>
        /// Structure to hold Action Data Range information
        /// </summary>
        public struct ACTIONDATARANGE_STRUCT
        {
            public byte dummy;
            public byte layerFlg;				//レイヤ選択フラグ
            public UInt16 passwordDisplay;	//パスワードグループ
            public byte correctionLev;		//誤り訂正基準とコードサイズ
            public byte userTextID;
            public byte storeErrInfo;
            public DEVICE_STRUCT deviceTextID;
            public DEVICE_STRUCT deviceRefresh;				//再描画
            public DEVICE_STRUCT deviceStoreErrInfo;			//ｴﾗｰ情報格納
            public byte variableStringNo;   	//チャンネル数
            public byte[] dummy2;				// 00 × 3 
            public byte encodeTxt;		//文字エンコード

            /// <summary>
            /// Constructor 
            /// </summary>
            /// <param name="dummy"></param>
            public ACTIONDATARANGE_STRUCT(bool dummy)
            {
                this.dummy = 0;
                this.layerFlg = 0;
                this.passwordDisplay = 65535;		// 有効なパスワードグループID 無し
                this.correctionLev = 3;				// 誤り訂正基準とコードサイズ（レベル：2）
                this.userTextID = 0;
                this.deviceTextID = new DEVICE_STRUCT();
                this.deviceRefresh = new DEVICE_STRUCT();
                this.storeErrInfo = 0;
                this.deviceStoreErrInfo = new DEVICE_STRUCT();
                this.variableStringNo = 0;	// 00 
                this.dummy2 = new byte[3] { 0, 0, 0 };	// 00 × 3 
                this.encodeTxt = 0;			// 文字エンコード
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="objActionDataRangStruct"></param>
            public ACTIONDATARANGE_STRUCT(ACTIONDATARANGE_STRUCT objActionDataRangStruct)
            {
                this = (ACTIONDATARANGE_STRUCT)objActionDataRangStruct.MemberwiseClone();
                // The three device fields are rebuilt through DEVICE_STRUCT's own copy constructor
                // instead of being left as the shallow copies from MemberwiseClone.
                this.deviceTextID = new DEVICE_STRUCT(objActionDataRangStruct.deviceTextID);
                this.deviceRefresh = new DEVICE_STRUCT(objActionDataRangStruct.deviceRefresh);
                this.deviceStoreErrInfo = new DEVICE_STRUCT(objActionDataRangStruct.deviceStoreErrInfo);
            }

        }

        /// <summary>
        /// One entry per channel; GetSize counts 12 bytes for each of the variableStringNo entries.
        /// </summary>
        public struct CHANNELINFO_STRUCT
        {
            public DEVICE_STRUCT deviceInfo;  // 表示するデバイス
            public byte word;				 // ビット指定(0)ワード指定(1)
            public byte[] arrDummy1;			 // 00×3   予備

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="dummy"></param>
            public CHANNELINFO_STRUCT(bool dummy)
            {
                this.deviceInfo = new DEVICE_STRUCT();
                this.word = 0;
                this.arrDummy1 = new byte[3] { 0, 0, 0 };	// 00 × 3 
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="objChanelinfoStruct"></param>
            public CHANNELINFO_STRUCT(CHANNELINFO_STRUCT objChanelinfoStruct)
            {
                this = (CHANNELINFO_STRUCT)objChanelinfoStruct.MemberwiseClone();
                // arrDummy1 gets a fresh three-byte array so the copy does not share the source's
                // array; the source's array needs at least three elements, or indexing throws.
                this.arrDummy1 = new byte[3] { 0, 0, 0 };
                this.arrDummy1[0] = objChanelinfoStruct.arrDummy1[0];
                this.arrDummy1[1] = objChanelinfoStruct.arrDummy1[1];
                this.arrDummy1[2] = objChanelinfoStruct.arrDummy1[2];
                this.deviceInfo = new DEVICE_STRUCT(objChanelinfoStruct.deviceInfo);
            }
        }

        /// <summary>
        /// Holds the Action data range information that is used for the general version and the 1.7.x versions
        /// </summary>
        protected struct ACTIONDATARANGE_GENERAL_STRUCT
        {
            // Version 1.7.x packing values
            public int dummy;
            /// <summary>
            /// Written and read as a 4-byte int; GetSize counts this struct with Marshal.SizeOf,
            /// which gives 8 bytes for its two ints.
            /// </summary>
            public int appearanceDataRangePointer;

            /// <summary>
            /// Constructor
            /// </summary>
            /// <param name="dummy"></param>
            public ACTIONDATARANGE_GENERAL_STRUCT(bool dummy)
            {
                // Version 1.7.x packing values
                this.dummy = 0;
                this.appearanceDataRangePointer = 0; 
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="actionDataRangeGeneralStruct"></param>
            public ACTIONDATARANGE_GENERAL_STRUCT(ACTIONDATARANGE_GENERAL_STRUCT actionDataRangeGeneralStruct)
            {
                this = (ACTIONDATARANGE_GENERAL_STRUCT)actionDataRangeGeneralStruct.MemberwiseClone();
            }
        }

        /// <summary>
        /// Structure to hold Appearance Data Range information
        /// </summary>
        public struct APPEARANCEDATARANGE_STRUCT
        {
            public byte foreColor;  // Foreground Color
            public byte backColor;  // Backgound Color
            public byte dummy1;     // Dummy byte
            public byte option;     // Options: Frame: Border, Frame: Color, Frame: Width, Dummy, Color: xx, 
            public UInt16 margin;   // Margin
            public UInt16 picID;    // Background pic ID
            public Int16 leftTopPX; // X-coordinate of the upper left origin
            public Int16 leftTopPY; // Y-coordinate of the upper left origin
            public UInt16 width;    // The display area of this part in width
            public UInt16 height;   // The display area of this part in height

            /// <summary>
            /// Contructor
            /// </summary>
            /// <param name="dummy"></param>
            public APPEARANCEDATARANGE_STRUCT(bool dummy)
            {
                this.foreColor = 0;						// IV 専用のプロパティ   
                this.backColor = 0;						// IV 専用のプロパティ   
                this.dummy1 = 0x00;						// ダミー１
                this.option = 4;                        // Third bit Dep: True Fonts, Other bits are random from binary
                this.margin = (UInt16)0;				// バージョンアップ前は０にしている仕様
                this.picID = 0;							// IV 専用のプロパティ
                this.leftTopPX = (Int16)0;
                this.leftTopPY = (Int16)0;				// バージョンアップ前はゼロを格納している仕様
                this.width = (UInt16)0;					// OI-Cable のみのプロパティとなります。
                this.height = (UInt16)0;				// OI-Cable のみのプロパティとなります。
            }

            /// <summary>
            /// Copy constructor
            /// </summary>
            /// <param name="appearanceDataRangeStruct"></param>
            public APPEARANCEDATARANGE_STRUCT(APPEARANCEDATARANGE_STRUCT appearanceDataRangeStruct)
            {
                this = (APPEARANCEDATARANGE_STRUCT)appearanceDataRangeStruct.MemberwiseClone();
            }
        }

        #endregion

        #region Fields

        protected QRCodeDisplaySOBase.HEADERRANGE_STRUCT headerRangeStruct;
        protected QRCodeDisplaySOBase.ACTIONDATARANGE_STRUCT actionDataRangeStruct;
        /// <summary>
        /// WriteChannelInfoData indexes this array up to variableStringNo, not its Length, so it
        /// must hold at least that many entries.
        /// </summary>
        protected QRCodeDisplaySOBase.CHANNELINFO_STRUCT[] channelinfoStruct;
        protected QRCodeDisplaySOBase.ACTIONDATARANGE_GENERAL_STRUCT actionDataRangeGeneralStruct;
        protected QRCodeDisplaySOBase.APPEARANCEDATARANGE_STRUCT appearanceStruct;
        /// <summary>
        /// Text written as UTF-8 between the channel info and the appearance range; GetSize pads
        /// its byte count to a multiple of 4.
        /// </summary>
        protected string sMessage = string.Empty;   

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Constructor
        /// </summary>
        public QRCodeDisplaySOBase()
        {
            this.InitializeMemberVariables();
        }

        /// <summary>
        /// Initialize the member variables
        /// </summary>
        private void InitializeMemberVariables()
        {
            this.m_sPartsName = string.Empty;
            this.m_sComment = string.Empty;

            this.headerRangeStruct = new HEADERRANGE_STRUCT(true);  
            this.actionDataRangeStruct = new ACTIONDATARANGE_STRUCT(true);
            this.actionDataRangeGeneralStruct = new ACTIONDATARANGE_GENERAL_STRUCT(true);
            // Starts empty to match variableStringNo 0, so nothing is written for channels and
            // GetSize adds 0 for them.
            this.channelinfoStruct = new CHANNELINFO_STRUCT[0];        
            this.appearanceStruct = new APPEARANCEDATARANGE_STRUCT(true);	
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Section order here must match ReadData exactly, because each section starts where the
        /// previous one ended.
        /// </summary>
        public override void WriteData(BinaryWriterEx bw)
        {
            base.WriteData(bw);
            this.WriteVisibleTriggerData(ref bw);
            this.WriteHeaderRangeData(ref bw);
            this.WriteActionDataRangeGeneralStruct(ref bw);
            this.WriteActionDataRange(ref bw);
            this.WriteChannelInfoData(ref bw);
            // The message goes after the channel info and before the appearance range, which is
            // where ReadData expects it.
            bw.WriteString(this.sMessage, Encoding.UTF8, 0, false);
            this.WriteAppearanceDataRangeStruct(ref bw);
        }

        /// <summary>
        /// Header fields take 8 bytes per GetHeaderSize. The part name and comment are written here
        /// too, while ReadData reads them in its own body right after ReadHeaderRangeData, so the
        /// byte order is the same.
        /// </summary>
        private void WriteHeaderRangeData(ref BinaryWriterEx bw)
        {
            bw.WriteByte(headerRangeStruct.headerSize);
            bw.WriteByte(headerRangeStruct.partID);
            bw.WriteShort(headerRangeStruct.partNo);
            bw.WriteShort(headerRangeStruct.currentMode);
            bw.WriteShort(headerRangeStruct.revisionNo);
            bw.WriteString(this.m_sPartsName);
            bw.WriteString(this.m_sComment);
        }

        private void WriteActionDataRangeGeneralStruct(ref BinaryWriterEx bw)
        {
            bw.WriteInt(actionDataRangeGeneralStruct.dummy);
            bw.WriteInt(actionDataRangeGeneralStruct.appearanceDataRangePointer);
        }

        /// <summary>
        /// The write order differs from the struct's declaration order: variableStringNo comes
        /// before the three devices and encodeTxt comes last. ReadActionDataRange follows this
        /// written order.
        /// </summary>
        private void WriteActionDataRange(ref BinaryWriterEx bw)
        {
            bw.WriteByte(actionDataRangeStruct.dummy);
            bw.WriteByte(actionDataRangeStruct.layerFlg);
            bw.WriteUShort(actionDataRangeStruct.passwordDisplay);
            bw.WriteByte(actionDataRangeStruct.correctionLev);
            bw.WriteByte(actionDataRangeStruct.userTextID);
            bw.WriteByte(actionDataRangeStruct.storeErrInfo);
            bw.WriteByte(actionDataRangeStruct.variableStringNo);
            this.WriteDeviceData(ref bw, actionDataRangeStruct.deviceTextID);
            this.WriteDeviceData(ref bw, actionDataRangeStruct.deviceRefresh);
            this.WriteDeviceData(ref bw, actionDataRangeStruct.deviceStoreErrInfo);
            // Writes as many bytes as dummy2 currently holds; the reader skips dummy2.Length
            // bytes, so both sides depend on the same array length (3 from the constructor).
            for (int loop = 0; loop < (actionDataRangeStruct.dummy2.Length); loop++)
            {
                bw.WriteByte(actionDataRangeStruct.dummy2[loop]);
            }
            bw.WriteByte(actionDataRangeStruct.encodeTxt);
        }

        private void WriteChannelInfoData(ref BinaryWriterEx bw)
        {
            // The count is variableStringNo; after ReadData the array was built with exactly that
            // many entries, so the loop stays in range.
            for (int loop = 0; loop < actionDataRangeStruct.variableStringNo; loop++)
            {
                this.WriteDeviceData(ref bw, channelinfoStruct[loop].deviceInfo);
                bw.WriteByte(channelinfoStruct[loop].word);
                bw.WriteByte(channelinfoStruct[loop].arrDummy1[0]);
                bw.WriteByte(channelinfoStruct[loop].arrDummy1[1]);
                bw.WriteByte(channelinfoStruct[loop].arrDummy1[2]);
            }
        }

        protected void WriteAppearanceDataRangeStruct(ref BinaryWriterEx bw)
        {
            bw.WriteByte(appearanceStruct.foreColor);
            bw.WriteByte(appearanceStruct.backColor);
            bw.WriteByte(appearanceStruct.dummy1);	// 00 
            bw.WriteByte(appearanceStruct.option);
            bw.WriteUShort(appearanceStruct.margin);
            bw.WriteUShort(appearanceStruct.picID);
            bw.WriteShort(appearanceStruct.leftTopPX);
            bw.WriteShort(appearanceStruct.leftTopPY);
            bw.WriteUShort(appearanceStruct.width);
            bw.WriteUShort(appearanceStruct.height);
        }

        /// <summary>
        /// Mirrors WriteData section by section; the base data and visible-trigger data come first.
        /// </summary>
        public override void ReadData(BinaryReaderEx rw)
        {
            base.ReadData(rw);
            this.ReadVisibleTriggerData(ref rw);
            this.ReadHeaderRangeData(ref rw);
            // Name and comment come straight after the header fields, matching their place in
            // WriteHeaderRangeData.
            this.m_sPartsName = rw.ReadString();
            this.m_sComment = rw.ReadString();
            this.ReadActionDataRangeGeneralStruct(ref rw);
            this.ReadActionDataRange(ref rw);
            this.ReadChannelInfoData(ref rw);
            this.sMessage = rw.ReadString(System.Text.Encoding.UTF8);
            this.ReadAppearanceDataRangeStruct(ref rw);
        }
        private void ReadHeaderRangeData(ref BinaryReaderEx rw)
        {
            this.headerRangeStruct.headerSize = rw.ReadByte();
            this.headerRangeStruct.partID = rw.ReadByte();
            this.headerRangeStruct.partNo = rw.ReadShort();
            this.headerRangeStruct.currentMode = rw.ReadShort();
            this.headerRangeStruct.revisionNo = rw.ReadShort();
        }

        /// <summary>
        /// Reads data into the Action Data Range general grouping
        /// </summary>
        /// <param name="rw"></param>
        protected virtual void ReadActionDataRangeGeneralStruct(ref BinaryReaderEx rw)
        {
            // Version 1.7.x unpacking
            this.actionDataRangeGeneralStruct.dummy = rw.ReadInt32();
            // Two 4-byte ints, read in the order WriteActionDataRangeGeneralStruct writes them.
            this.actionDataRangeGeneralStruct.appearanceDataRangePointer = rw.ReadInt32();
        }

        private void ReadActionDataRange(ref BinaryReaderEx rw)
        {
            // The first byte is read and dropped, so actionDataRangeStruct.dummy keeps its current
            // value (0 from the constructor).
            rw.ReadByte();
            this.actionDataRangeStruct.layerFlg = rw.ReadByte();
            this.actionDataRangeStruct.passwordDisplay = rw.ReadUShort();
            this.actionDataRangeStruct.correctionLev = rw.ReadByte();
            this.actionDataRangeStruct.userTextID = rw.ReadByte();
            this.actionDataRangeStruct.storeErrInfo = rw.ReadByte();
            // The channel count is read before the devices, and ReadChannelInfoData uses it to
            // decide how many entries follow.
            this.actionDataRangeStruct.variableStringNo = rw.ReadByte();
            this.actionDataRangeStruct.deviceTextID = this.ReadDeviceData(rw);
            this.actionDataRangeStruct.deviceRefresh = this.ReadDeviceData(rw);
            this.actionDataRangeStruct.deviceStoreErrInfo = this.ReadDeviceData(rw);
            // The padding bytes are skipped, not stored; dummy2 keeps its current contents.
            rw.ReadBytes(actionDataRangeStruct.dummy2.Length);
            this.actionDataRangeStruct.encodeTxt = rw.ReadByte();
        }

        private void ReadChannelInfoData(ref BinaryReaderEx rw)
        {
            // Builds a fresh array of exactly variableStringNo entries (0 to 255 because the count
            // is a byte). A count of 0 gives an empty array and the loop reads nothing.
            this.channelinfoStruct = new CHANNELINFO_STRUCT[(int)this.actionDataRangeStruct.variableStringNo];
            for (int loop = 0; loop < this.actionDataRangeStruct.variableStringNo; loop++)
            {
                // New array elements start with a null arrDummy1, so the three-byte array is
                // created before its bytes are stored.
                this.channelinfoStruct[loop].arrDummy1 = new byte[3];
                this.channelinfoStruct[loop].deviceInfo = this.ReadDeviceData(rw);
                this.channelinfoStruct[loop].word = rw.ReadByte();
                this.channelinfoStruct[loop].arrDummy1[0] = rw.ReadByte();
                this.channelinfoStruct[loop].arrDummy1[1] = rw.ReadByte();
                this.channelinfoStruct[loop].arrDummy1[2] = rw.ReadByte();
            }
        }

        private void ReadAppearanceDataRangeStruct(ref BinaryReaderEx br)
        {
            this.appearanceStruct.foreColor = br.ReadByte();
            this.appearanceStruct.backColor = br.ReadByte();
            // The dummy1 byte is skipped, so appearanceStruct.dummy1 keeps its current value.
            br.ReadByte();
            this.appearanceStruct.option = br.ReadByte();
            this.appearanceStruct.margin = br.ReadUShort();
            this.appearanceStruct.picID = br.ReadUShort();
            this.appearanceStruct.leftTopPX = br.ReadShort();
            this.appearanceStruct.leftTopPY = br.ReadShort();
            this.appearanceStruct.width = br.ReadUShort();
            this.appearanceStruct.height = br.ReadUShort();
        }

        /// <summary>
        /// Adds the sizes of every section that WriteData writes, the fixed ones through the size
        /// helpers and the strings as padded lengths.
        /// </summary>
        public override uint GetSize()
        {
            uint unpackedObjectSize = 0;
            int messageSize = System.Text.Encoding.UTF8.GetByteCount(this.sMessage);
            // Rounds the UTF-8 byte count plus one up to a multiple of 4. For example, 5 bytes
            // gives (3 - 1) + 5 + 1 = 8, 8 bytes gives 3 + 8 + 1 = 12, and an empty message gives
            // 4.
            messageSize = (3 - messageSize % 4) + messageSize + 1;
            unpackedObjectSize = base.GetSize()
                + (uint)this.GetVisibleTriggerObjectSize()
                + (uint)this.GetHeaderSize()
                + (uint)WindOINV3.CDC.Helper.Get4nAlignedTextLength(this.m_sPartsName, null)
                + (uint)WindOINV3.CDC.Helper.Get4nAlignedTextLength(this.m_sComment, null)
                + (uint)Marshal.SizeOf(this.actionDataRangeGeneralStruct)				
                + (uint)this.GetActionDataRangeSize()
                + (uint)messageSize
                + (uint)this.GetAppearanceDataRangeStructSize();				

            // Channel bytes are counted from variableStringNo, not from the array's Length, which
            // matches the count WriteChannelInfoData uses.
            if (this.channelinfoStruct != null)
            {
                unpackedObjectSize = (uint)(unpackedObjectSize + (this.actionDataRangeStruct.variableStringNo * 12));    //12 is the size of CHANNELINFO
            }
            return unpackedObjectSize;
        }

        /// <summary>
        /// Two bytes and three shorts give 1 + 1 + 2 + 2 + 2 = 8 bytes. The name and comment
        /// written with the header are added separately in GetSize.
        /// </summary>
        public int GetHeaderSize()
        {
            return Marshal.SizeOf(this.headerRangeStruct.headerSize)
                + Marshal.SizeOf(this.headerRangeStruct.partID)
                + Marshal.SizeOf(this.headerRangeStruct.partNo)
                + Marshal.SizeOf(this.headerRangeStruct.currentMode)
                + Marshal.SizeOf(this.headerRangeStruct.revisionNo);
        }

        /// <summary>
        /// Sums the same fields WriteActionDataRange writes; the order of addition does not matter.
        /// The scalar fields give 9 bytes and dummy2 adds its Length (3 by default), on top of the
        /// three device sizes.
        /// </summary>
        public int GetActionDataRangeSize()
        {
            //sum up ActionDataRangeStruct
            return Marshal.SizeOf(this.actionDataRangeStruct.dummy) 
                + Marshal.SizeOf(this.actionDataRangeStruct.layerFlg) 
                + Marshal.SizeOf(this.actionDataRangeStruct.variableStringNo)
                + Marshal.SizeOf(this.actionDataRangeStruct.passwordDisplay) 
                + Marshal.SizeOf(this.actionDataRangeStruct.correctionLev) 
                + Marshal.SizeOf(this.actionDataRangeStruct.userTextID)
                + Marshal.SizeOf(this.actionDataRangeStruct.deviceTextID)
                + Marshal.SizeOf(this.actionDataRangeStruct.deviceRefresh)
                + Marshal.SizeOf(this.actionDataRangeStruct.storeErrInfo)
                + Marshal.SizeOf(this.actionDataRangeStruct.deviceStoreErrInfo) 
                + this.actionDataRangeStruct.dummy2.Length 
                + Marshal.SizeOf(this.actionDataRangeStruct.encodeTxt);
        }

        /// <summary>
        /// Four bytes and six 2-byte fields give 4 + 12 = 16 bytes, matching the sixteen bytes
        /// WriteAppearanceDataRangeStruct writes.
        /// </summary>
        public int GetAppearanceDataRangeStructSize()
        {
            //sum up AppearanceDataRangeStruct
            return Marshal.SizeOf(this.appearanceStruct.foreColor)
                + Marshal.SizeOf(this.appearanceStruct.backColor)
                + Marshal.SizeOf(this.appearanceStruct.dummy1)                
                + Marshal.SizeOf(this.appearanceStruct.option)
                + Marshal.SizeOf(this.appearanceStruct.margin)
                + Marshal.SizeOf(this.appearanceStruct.picID)
                + Marshal.SizeOf(this.appearanceStruct.leftTopPX)
                + Marshal.SizeOf(this.appearanceStruct.leftTopPY)
                + Marshal.SizeOf(this.appearanceStruct.width)
                + Marshal.SizeOf(this.appearanceStruct.height);
        }

        /// <summary>
        /// Passes the literal part ID 35, the same value the header constructor stores, together
        /// with the header's current partNo.
        /// </summary>
        public override void SetPartsLinkData(ref PartsLinkDataSOBase partsLinkData, uint partsDataPtr)
        { 
            base.SetPartsLinkData(ref partsLinkData, 
                                    partsDataPtr, 
                                    35, 
                                    this.headerRangeStruct.partNo, 
                                    false);	// このパーツは複数コピー可能なパーツ
        }
     

        #endregion
    }
}
