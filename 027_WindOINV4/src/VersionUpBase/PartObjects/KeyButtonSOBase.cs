/*
 * Serializes a key button part. After the base button bytes come a header, the name and an empty
 * comment, a 12-byte action block with one device block, a 4-byte common block, then a variable
 * tail. The tail always opens with an 8-byte block. A 4-byte block follows only when OnData is
 * 65474 or 65475 and Interface_no is 3. The source and destination path strings follow only when
 * their stored byte counts are nonzero. The virtual write, read and size methods for the tail each
 * test these same conditions, so overriding one needs matching overrides of the other two.
 */
using System;
using WindLDR.Globals;
using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;
using WindOINV3.PictureManager;
using WindOINV4.TagManager;
using System.Runtime.InteropServices;

namespace WindOINV4.VersionUpBase.PartObjects
{
    public class KeyButtonSOBase : PDButtonSOBaseV180
	{
        #region 構造体/定義

        /// <summary>
        /// ヘッダ部保持構造体
        /// </summary>
        public struct HEADERRANGE_STRUCT
        {
            /// <summary>
            /// This header has no constructor, so a new object writes zeros for HeaderSize, PartID
            /// and PartNo until ReadData fills them; its layout is 8 bytes.
            /// </summary>
            public Byte HeaderSize;			// 1:ヘッダ部の大きさ
            public Byte PartID;				// 2:パーツID
            public Int16 PartNo;				// 3:部品番号
            public Int32 CurrentMode;		// 5:カレントモード（文字列として使用されているかどうか）
        };

        /// <summary>
        /// 1+1+1+1+4+4 = 12 bytes, the amount GetSize adds through Marshal.SizeOf; the fields are
        /// written in declaration order.
        /// </summary>
        public struct ACTIONDATARANGE1_STRUCT
		{
			public Byte ActionModeOrDataType;	// y :ActionModeで判断
			public Byte Dummy1;				// [X]pad
			public Byte KeyType;				// 挿入 / 置き換え
			public Byte Dummy2;				// [X]pad
			/// <summary>
			/// OnData also gates the optional 4-byte block; 65474 and 65475 are the only values
			/// that can enable it.
			/// </summary>
			public Int32 OnData;				// On時に使用するBitNo
			public Int32 OffData;				// Off時に使用するBitNo
        };

		/// <summary>
		/// This struct is never measured with Marshal.SizeOf; GetSize adds a literal 4 for the four
		/// single bytes actually written.
		/// </summary>
		public struct ACTIONDATARANGE2_STRUCT
		{
			public Byte Dummy3;				// [X]pad
			public Byte LanguageSet;			// 言語セットの有無
			/// <summary>
			/// Must be allocated before reading or writing, since both index elements 0 and 1. The
			/// bool constructor allocates it; a default struct would leave it null.
			/// </summary>
			public Byte[] Dummy4Array;			// [v]char[2]	/* 特殊キー */ NUL, NUL
			public ACTIONDATARANGE2_STRUCT(bool dummy)
			{
				Dummy3 = 0x01;
				LanguageSet = 0;
				Dummy4Array = new Byte[2];
			}
		};

		/// <summary>
		/// 2+2+2+1+1 = 8 bytes, always present at the start of the tail.
		/// </summary>
		public struct ACTIONDATARANGE3_STRUCT
		{
			/// <summary>
			/// The code only checks zero versus nonzero: nonzero puts the source string in the
			/// stream. The count is not recomputed from m_sSourcePath.
			/// </summary>
			public Int16 Src_byte;				// [m]short	ソースファイルのパス文字列に含まれるバイト数
			public Int16 Dst_byte;				// [n]short	ディスティネーションパスの文字列に含まれるバイト数
			/// <summary>
			/// Value 3, together with the OnData test, adds the 4-byte block.
			/// </summary>
			public Int16 Interface_no;			// FTP操作の場合のインターフェース番号
			public Byte Station_no;			// FTP操作の場合のリモート局No
			public Byte Dummy5;				// [v]char
		};

		/// <summary>
		/// 4 bytes (1+1+2), measured through typeof because it appears only conditionally.
		/// </summary>
		public struct ACTIONDATARANGE4_STRUCT
		{
			public Byte EthernetDestination;	// [X]char EthernetによるFPT転送先：IPアドレス履歴に入っているものが何番目かで指定。上限役５００個
			public Byte UserWebPageFlag;		// [X]char EthernetによるFPT転送先：ユーザーホームページフォルダの「/」から始まる相対パス
			public UInt16 PlcPort;			// [X]PLCポートの指定
			public ACTIONDATARANGE4_STRUCT(bool dummy)
			{
				EthernetDestination = 0;
				UserWebPageFlag = 0;
				PlcPort = 0;
			}
		};
		#endregion

		#region メンバ変数
		protected string m_sSourcePath;					// ソースファイルのパス文字列

		protected string m_sDestinationPath;			// ディスティネーションパスの文字列

		protected int m_iCurrentMode;
		protected HEADERRANGE_STRUCT m_HeaderRangeStruct;
		protected ACTIONDATARANGE1_STRUCT m_ActionDataRange1Struct;
		protected ACTIONDATARANGE2_STRUCT m_ActionDataRange2Struct;
		/// <summary>
		/// Starts all-zero, so a fresh object writes no path strings and no 4-byte block.
		/// </summary>
		protected ACTIONDATARANGE3_STRUCT m_ActionDataRange3Struct = new ACTIONDATARANGE3_STRUCT();
		protected ACTIONDATARANGE4_STRUCT m_ActionDataRange4Struct;

		protected DEVICE_STRUCT m_DeviceInformationStruct;

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public KeyButtonSOBase()
		{
			m_sPartsName = string.Empty;
			m_sComment = string.Empty;

			m_sSourcePath = string.Empty;
			m_sDestinationPath = string.Empty;

			m_iCurrentMode = 0;
			// Range2 needs the bool constructor to allocate Dummy4Array; Range4 starts zeroed
			// either way.
			m_ActionDataRange2Struct = new ACTIONDATARANGE2_STRUCT(true);
			m_ActionDataRange4Struct = new ACTIONDATARANGE4_STRUCT(true);
		}
        #endregion

        #region 書き込みメソッド
        /// <summary>
        /// lddをもとにオブジェクト構造体を作成
        /// </summary>
        /// <param name="bw">バイトストリームライター</param>
        public override void WriteData(BinaryWriterEx bw)
		{
			// 基本パーツ部
			base.WriteData(bw);

			// ヘッダ部
			bw.WriteByte(m_HeaderRangeStruct.HeaderSize);
			// The header is written field by field, giving the 8 bytes GetSize counts with
			// Marshal.SizeOf.
			bw.WriteByte(m_HeaderRangeStruct.PartID);
			bw.WriteShort(m_HeaderRangeStruct.PartNo);
			bw.WriteInt(m_HeaderRangeStruct.CurrentMode);
			bw.WriteString(m_sPartsNameForPartsData2);
			bw.WriteString(string.Empty);	// Comment

			// アクション部
			bw.WriteByte(m_ActionDataRange1Struct.ActionModeOrDataType);
			bw.WriteByte(m_ActionDataRange1Struct.Dummy1);
			bw.WriteByte(m_ActionDataRange1Struct.KeyType);
			bw.WriteByte(m_ActionDataRange1Struct.Dummy2);
			bw.WriteInt(m_ActionDataRange1Struct.OnData);
			bw.WriteInt(m_ActionDataRange1Struct.OffData);
			// The device block sits between the fixed action block and the 4 common bytes, and
			// ReadData expects it at the same spot.
			WriteDeviceData(ref bw, m_DeviceInformationStruct);

            // 共通
            bw.WriteByte(m_ActionDataRange2Struct.Dummy3);
			bw.WriteByte(m_ActionDataRange2Struct.LanguageSet);
			bw.WriteByte(m_ActionDataRange2Struct.Dummy4Array[0]);
			bw.WriteByte(m_ActionDataRange2Struct.Dummy4Array[1]);

			// The tail goes through a virtual method; GetVariableActionDataRangeSize and
			// ReadActionDataRange34 must change the same way as any override.
			WriteActionDataRange3And4Struct(ref bw);
        }

		public virtual void WriteActionDataRange3And4Struct(ref BinaryWriterEx bw)
        {
			bw.WriteShort(m_ActionDataRange3Struct.Src_byte);
			bw.WriteShort(m_ActionDataRange3Struct.Dst_byte);
			bw.WriteShort(m_ActionDataRange3Struct.Interface_no);
			bw.WriteByte(m_ActionDataRange3Struct.Station_no);
			bw.WriteByte(m_ActionDataRange3Struct.Dummy5);
			// The optional block goes between the fixed 8 bytes and the paths, matching
			// ReadActionDataRange34.
			if(m_ActionDataRange1Struct.OnData == 65474 || m_ActionDataRange1Struct.OnData == 65475)
			{
				if(m_ActionDataRange3Struct.Interface_no == 3)
				{
					// Ethernet
					bw.WriteByte(m_ActionDataRange4Struct.EthernetDestination); 
					bw.WriteByte(m_ActionDataRange4Struct.UserWebPageFlag);
					bw.WriteShort(m_ActionDataRange4Struct.PlcPort);
				}
			}
			// The stored counts decide, not the strings. A non-empty path with a zero count is
			// dropped, and a path with a nonzero count is written even if empty.
			if(m_ActionDataRange3Struct.Src_byte != 0)
			{
				bw.WriteString(m_sSourcePath);
			}
			if(m_ActionDataRange3Struct.Dst_byte != 0)
			{
				bw.WriteString(m_sDestinationPath);
			}
		}
        #endregion

        #region 読み出しメソッド

        /// <summary>
        /// バイナリデータを読み込んでオブジェクトにセットする
        /// </summary>
        /// <param name="rw">バイトストリームリーダ</param>
        public override void ReadData(BinaryReaderEx rw)
		{
			// 基本パーツ部
			base.ReadData(rw);

			// ヘッダ部
			m_HeaderRangeStruct.HeaderSize = rw.ReadByte();
			m_HeaderRangeStruct.PartID = rw.ReadByte();
			m_HeaderRangeStruct.PartNo = rw.ReadShort();
			m_HeaderRangeStruct.CurrentMode = rw.ReadInt32();
			m_sPartsNameForPartsData2 = rw.ReadString();
			// Read only to advance the stream; WriteData writes an empty comment here.
			string sDummyComment = rw.ReadString();


			// アクション部
			m_ActionDataRange1Struct.ActionModeOrDataType = rw.ReadByte();
			m_ActionDataRange1Struct.Dummy1 = rw.ReadByte();
			m_ActionDataRange1Struct.KeyType = rw.ReadByte();
			m_ActionDataRange1Struct.Dummy2 = rw.ReadByte();
			m_ActionDataRange1Struct.OnData = rw.ReadInt32();
			m_ActionDataRange1Struct.OffData = rw.ReadInt32();
			// The device block is consumed before the common bytes, matching write order.
			m_DeviceInformationStruct = ReadDeviceData(rw);
			
			// 共通（保持しない）
			m_ActionDataRange2Struct.Dummy3 = rw.ReadByte();
			m_ActionDataRange2Struct.LanguageSet = rw.ReadByte();
			m_ActionDataRange2Struct.Dummy4Array[0] = rw.ReadByte();
			m_ActionDataRange2Struct.Dummy4Array[1] = rw.ReadByte();

			// The counts and Interface_no read first decide what else this consumes.
			ReadActionDataRange34(rw);
        }

		protected virtual void ReadActionDataRange34(BinaryReaderEx br)
        {
			m_ActionDataRange3Struct.Src_byte = br.ReadShort();
			m_ActionDataRange3Struct.Dst_byte = br.ReadShort();
			m_ActionDataRange3Struct.Interface_no = br.ReadShort();
			m_ActionDataRange3Struct.Station_no = br.ReadByte();
			m_ActionDataRange3Struct.Dummy5 = br.ReadByte();

			// OnData was already read in ReadData, so this test sees the current part's value.
			if(m_ActionDataRange1Struct.OnData == 65474 || m_ActionDataRange1Struct.OnData == 65475)
			{
				if(m_ActionDataRange3Struct.Interface_no == 3)
				{
					m_ActionDataRange4Struct.EthernetDestination = br.ReadByte();
					m_ActionDataRange4Struct.UserWebPageFlag = br.ReadByte();
					m_ActionDataRange4Struct.PlcPort = br.ReadUShort();
				}
			}
			if(m_ActionDataRange3Struct.Src_byte != 0)
			{
				m_sSourcePath = br.ReadString();
			}
			if(m_ActionDataRange3Struct.Dst_byte != 0)
			{
				m_sDestinationPath = br.ReadString();
			}
		}

        #endregion

        public override uint GetSize()
		{
			uint uiSize = 0;

			// Sums base, 8 header, the aligned name and empty comment, 12 action, the device
			// block, 4 common and the tail. With zero counts and no optional block, the tail is 8.
			uiSize = (uint)(base.GetSize() +
				Marshal.SizeOf(m_HeaderRangeStruct) + Helper.Get4nAlignedTextLength(m_sPartsNameForPartsData2) + Helper.Get4nAlignedTextLength(string.Empty) +
				Marshal.SizeOf(m_ActionDataRange1Struct) +
				Marshal.SizeOf(m_DeviceInformationStruct) + 4 +
				GetVariableActionDataRangeSize());

			return uiSize;
		}

		protected virtual uint GetVariableActionDataRangeSize()
        {
			uint iRangeSize = 0;

			// The fixed 8-byte block is counted unconditionally.
			iRangeSize += (uint)Marshal.SizeOf(m_ActionDataRange3Struct);
			if(m_ActionDataRange3Struct.Src_byte != 0)
			{
				iRangeSize += (uint)Helper.Get4nAlignedTextLength(m_sSourcePath);
			}
			if(m_ActionDataRange3Struct.Dst_byte != 0)
			{
				iRangeSize += (uint)Helper.Get4nAlignedTextLength(m_sDestinationPath);
			}
			if(m_ActionDataRange1Struct.OnData == 65474 || m_ActionDataRange1Struct.OnData == 65475)
			{
				if(m_ActionDataRange3Struct.Interface_no == 3)
				{
					// Adds 4; typeof measures the layout without needing an instance.
					iRangeSize += (uint)Marshal.SizeOf(typeof(ACTIONDATARANGE4_STRUCT));
				}
			}
			
			return iRangeSize;
		}

		/// <summary>
		/// エンティティ名称を取得
		/// </summary>
		/// <returns></returns>
		public override string GetEntityType()
        {
			return "KEYBUTTON";
		}

		/// <summary>
		/// パーツコードやパーツＮＯを設定する
		/// </summary>
		/// <param name="partsLinkData">パーツリンクデータ参照型</param>
		/// <param name="partsDataPtr">パーツデータポインタ</param>
		public override void SetPartsLinkData(ref PartsLinkDataSOBase partsLinkData, uint partsDataPtr)
        {
			// Passes a fixed part ID of 51 rather than the header's PartID, together with the
			// header's PartNo.
			base.SetPartsLinkData(ref partsLinkData, partsDataPtr, 51, this.m_HeaderRangeStruct.PartNo);
		}

		/// <summary>
		/// モードを設定する
		/// </summary>
		/// <param name="currentMode"></param>
		public override void SetCurrentMode(short currentMode)
		{
			// Widened to Int32, which WriteData emits as four bytes.
			m_HeaderRangeStruct.CurrentMode = (int)currentMode;
		}

	}



}
