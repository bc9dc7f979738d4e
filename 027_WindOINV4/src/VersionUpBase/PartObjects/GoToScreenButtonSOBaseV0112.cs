/*
 * Serializes one screen-navigation button part. After the base button bytes it writes a fixed
 * header, then the name and an empty comment, then one of three action layouts chosen by the
 * header's PartID: 50 changes the screen, 70 opens one and 71 closes one. WriteData, ReadData and
 * GetSize each switch on that same PartID, so field order and the size sum must be kept in step
 * across all three. An ID outside those three emits only the common part and leaves GetSize at
 * zero. ReadData must load the header before its switch, because the PartID it reads picks which
 * action fields follow.
 */
using System;
using System.Runtime.InteropServices;
using WindOINV3.Common.HelperClasses;
using WindLDR;
using WindLDR.Globals;
using WindOINV3.CDC;
using WindOINV3.PictureManager;
using WindOINV4.TagManager;
using WindOINV4.NV4Converter.Base.PartObjects;

namespace WindOINV4.VersionUpBase.PartObjects
{
	/// <summary>
	///	バージョンアップ時に使用するPart構造体を使用するパーツ - ウィンドウオープン/換えボタン (1.11.2対応)
	/// </summary>
	public class GoToScreenButtonSOBaseV0112 : PDButtonSOBaseV0112
	{
		#region 構造体/定数

		/// <summary>
		/// ヘッダ部保持構造体
		/// </summary>
		public struct HEADERRANGE_STRUCT
		{
			public Byte HeaderSize;			// 1:ヘッダ部の大きさ
			public Byte PartID;				// 2:パーツID
			public Int16 PartNo;				// 3:部品番号
			public Int32 CurrentMode;		// 5:カレントモード（文字列として使用されているかどうか）

			public HEADERRANGE_STRUCT(bool dummy)
			{
				HeaderSize = 0;
				// 50 is the change-screen case in every switch below, so a newly built part
				// serializes with the change-screen layout until PartID is replaced.
				PartID = 50;
				PartNo = 0;
				CurrentMode = 0;

				// C# requires every struct field to be assigned before `this` is used, hence the
				// zero assignments above. With sequential layout the fields take 1+1+2+4 bytes at
				// offsets 0,1,2,4, so HeaderSize becomes 8.
				HeaderSize = (Byte)Marshal.SizeOf(this);
			}
		};

		/// <summary>
		/// アクション部:データ保存構造体 - 画面の換え
		/// </summary>
		public struct CHANGESCREENACTIONDATA_RANGE_STRUCT
		{
			/// <summary>
			/// This struct is 4 bytes (2+2), matching the two shorts WriteData emits for PartID 50.
			/// </summary>
			public UInt16 ScreenNo;				// 表示する画面番号
			public Int16 Dummy;					// 00h

			public CHANGESCREENACTIONDATA_RANGE_STRUCT(bool dummy)
			{
				ScreenNo = 1;
				Dummy = 0;
			}
		};

		/// <summary>
		/// アクション部:データ保存構造体 - 画面を開く
		/// </summary>
		public struct OPENSCREENACTIONDATA_RANGE_STRUCT
		{
			/// <summary>
			/// 2+2+2+1+1 = 8 bytes with no padding; WriteData emits them in this order, followed by
			/// three device blocks.
			/// </summary>
			public Int16 DisplayPoint_X;		// 画面左上のX座標
			public Int16 DisplayPoint_Y;		// 画面左上のY座標
			public Int16 ScreenNo;				// 開く側の画面No
			public Byte Mode;					// 保存するディレクトリ
			public Byte Dummy;					// とりあえず
			public OPENSCREENACTIONDATA_RANGE_STRUCT(bool dummy)
			{
				DisplayPoint_X = 0;
				DisplayPoint_Y = 0;
				ScreenNo = 1;
				Mode = 0;
				Dummy = 0;
			}
		};

		/// <summary>
		/// アクション部:データ保存構造体 - 画面を閉じる
		/// </summary>
		public struct CLOSESCREENACTIONDATA_RANGE_STRUCT
		{
			/// <summary>
			/// This struct is 4 bytes (1+1+2). Field declaration order, not constructor order,
			/// fixes the byte order WriteData and ReadData use.
			/// </summary>
			public Byte ScreenType;		// 閉じる側の画面種類
			public Byte Mode;			// 実行時にチェック有無
			public Int16 ScreenNo;		// 閉じる側の画面No
			public CLOSESCREENACTIONDATA_RANGE_STRUCT(bool dummy)
			{
				ScreenType = (Byte)0;
				ScreenNo = 1;
				Mode = 0;
			}
		};

		#endregion

		#region メンバ変数

		/// <summary>
		/// ヘッダ部:データ保存構造体
		/// </summary>
		protected HEADERRANGE_STRUCT m_HeaderRangeStruct;

		/// <summary>
		/// 換える側構造体
		/// </summary>
		protected CHANGESCREENACTIONDATA_RANGE_STRUCT m_ChangeScreenActionDataRangeStruct;

		/// <summary>
		/// 開く側構造体
		/// </summary>
		protected OPENSCREENACTIONDATA_RANGE_STRUCT m_OpenScreenActionDataRangeStruct;

		/// <summary>
		/// 閉じる側構造体
		/// </summary>
		protected CLOSESCREENACTIONDATA_RANGE_STRUCT m_CloseScreenActionDataRangeStruct;

		/// <summary>
		/// データ格納用（ウインドウを開く）
		/// </summary>
		protected DEVICE_STRUCT m_UseReferenceDeviceStruct;
		/// <summary>
		/// データ格納用（X座標指定）
		/// </summary>
		protected DEVICE_STRUCT m_UseReferenceDeviceXStruct;
		/// <summary>
		/// データ格納用（Y座標指定）
		/// </summary>
		protected DEVICE_STRUCT m_UseReferenceDeviceYStruct;

		#endregion

		#region メソッド

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public GoToScreenButtonSOBaseV0112()
		{
			m_sPartsName = string.Empty;
			m_sComment = string.Empty;
			// The header's bool constructor is what computes HeaderSize; a default-initialized
			// struct would keep HeaderSize at 0.
			m_HeaderRangeStruct = new HEADERRANGE_STRUCT(true);
			m_ChangeScreenActionDataRangeStruct = new CHANGESCREENACTIONDATA_RANGE_STRUCT(true);
			m_OpenScreenActionDataRangeStruct = new OPENSCREENACTIONDATA_RANGE_STRUCT(true);
			m_CloseScreenActionDataRangeStruct = new CLOSESCREENACTIONDATA_RANGE_STRUCT(true);
			// All three device blocks are initialized, because which of them get serialized
			// depends on PartID.
			m_UseReferenceDeviceStruct = new DEVICE_STRUCT(true);
			m_UseReferenceDeviceXStruct = new DEVICE_STRUCT(true);
			m_UseReferenceDeviceYStruct = new DEVICE_STRUCT(true);
		}

		/// <summary>
		/// lddをもとにオブジェクト構造体を作成
		/// </summary>
		/// <param name="bw">バイトストリームライター</param>
		public override void WriteData(BinaryWriterEx bw)
		{
			// The base button bytes precede this part's header, and ReadData consumes them in the
			// same order.
			base.WriteData(bw);

			bw.WriteByte(m_HeaderRangeStruct.HeaderSize);
			bw.WriteByte(m_HeaderRangeStruct.PartID);
			bw.WriteShort(m_HeaderRangeStruct.PartNo);
			bw.WriteInt(m_HeaderRangeStruct.CurrentMode);

			// The comment slot is always written as an empty string, and GetSize counts an empty
			// string there too.
			bw.WriteString(m_sPartsNameForPartsData2);
			bw.WriteString(string.Empty);	// Comment
			
			// アクションモードによって転換
			switch(m_HeaderRangeStruct.PartID)
			{
				case 50:
					// 画面の換え
					bw.WriteUShort(m_ChangeScreenActionDataRangeStruct.ScreenNo);
					bw.WriteShort(m_ChangeScreenActionDataRangeStruct.Dummy);
					break;
				case 70:
					// 画面を開く
					bw.WriteShort(m_OpenScreenActionDataRangeStruct.DisplayPoint_X);
					bw.WriteShort(m_OpenScreenActionDataRangeStruct.DisplayPoint_Y);
					bw.WriteShort(m_OpenScreenActionDataRangeStruct.ScreenNo);
					bw.WriteByte(m_OpenScreenActionDataRangeStruct.Mode);
					bw.WriteByte(m_OpenScreenActionDataRangeStruct.Dummy);

					// Order is the open-target device, then X, then Y; ReadData assigns them back
					// in this same order.
					WriteDeviceData(ref bw, m_UseReferenceDeviceStruct);
					WriteDeviceData(ref bw, m_UseReferenceDeviceXStruct);
					WriteDeviceData(ref bw, m_UseReferenceDeviceYStruct);
					break;
				case 71:
					// 画面を閉じる
					bw.WriteByte(m_CloseScreenActionDataRangeStruct.ScreenType);
					bw.WriteByte(m_CloseScreenActionDataRangeStruct.Mode);
					bw.WriteShort(m_CloseScreenActionDataRangeStruct.ScreenNo);

					// Only the first device block belongs to the close layout; the X and Y blocks
					// are not written.
					WriteDeviceData(ref bw, m_UseReferenceDeviceStruct);
					break;
				// An unknown ID writes nothing after the header and strings.
				default:
					// 不明
					break;
			}
		}

		/// <summary>
		/// バイナリデータを読み込んでオブジェクトにセットする
		/// </summary>
		/// <param name="br">バイトストリームリーダ</param>
		public override void ReadData(BinaryReaderEx br)
		{
			base.ReadData(br);

			// These header fields must be read before the switch, because PartID chooses the
			// action layout that follows.
			m_HeaderRangeStruct.HeaderSize = br.ReadByte();
			m_HeaderRangeStruct.PartID = br.ReadByte();
			m_HeaderRangeStruct.PartNo = br.ReadShort();
			m_HeaderRangeStruct.CurrentMode = br.ReadInt32();

			string sDummyPartName = string.Empty;
			m_sPartsNameForPartsData2 = br.ReadString();
			// The comment is read only to advance the stream and is then discarded, matching the
			// empty string WriteData writes.
			string sDummyComment = br.ReadString();	// Comment

			// アクションモードによって転換
			switch(m_HeaderRangeStruct.PartID)
			{
				case 50:
					// 画面の換え
					m_ChangeScreenActionDataRangeStruct.ScreenNo = br.ReadUShort();
					m_ChangeScreenActionDataRangeStruct.Dummy = br.ReadShort();
					break;
				case 70:
					// 画面を開く
					m_OpenScreenActionDataRangeStruct.DisplayPoint_X = br.ReadShort();
					m_OpenScreenActionDataRangeStruct.DisplayPoint_Y = br.ReadShort();
					m_OpenScreenActionDataRangeStruct.ScreenNo = br.ReadShort();
					m_OpenScreenActionDataRangeStruct.Mode = br.ReadByte();
					m_OpenScreenActionDataRangeStruct.Dummy = br.ReadByte();

					// The three device blocks are consumed in write order, and each returned value
					// replaces the field.
					m_UseReferenceDeviceStruct = this.ReadDeviceData(br);
					m_UseReferenceDeviceXStruct = this.ReadDeviceData(br);
					m_UseReferenceDeviceYStruct = this.ReadDeviceData(br);

					break;
				case 71:
					// 画面を閉じる
					m_CloseScreenActionDataRangeStruct.ScreenType = br.ReadByte();
					m_CloseScreenActionDataRangeStruct.Mode = br.ReadByte();
					m_CloseScreenActionDataRangeStruct.ScreenNo = br.ReadShort();

					m_UseReferenceDeviceStruct = this.ReadDeviceData(br);
					break;
				// For an unknown PartID, nothing past the strings is read.
				default:
					// 不明
					break;
			}
				
			
		}

		/// <summary>
		/// このクラスのデータ部分のサイズを取得する
		/// </summary>
		/// <returns>int:サイズ(Byte)</returns>
		public override uint GetSize()
		{
			uint iSize = 0;

			string sDummyComment = string.Empty;

			// Each case sums the base size, the 8-byte header, and the aligned name and
			// empty-comment lengths, then adds the action structs WriteData emits for that ID. For
			// example, PartID 50 adds 4, and PartID 70 adds 8 plus three DEVICE_STRUCT sizes.
			switch(m_HeaderRangeStruct.PartID)
			{
				case 50:
					// 画面の換え
					iSize = (uint)(base.GetSize() + 
						Marshal.SizeOf(m_HeaderRangeStruct) + Helper.Get4nAlignedTextLength(m_sPartsNameForPartsData2) + Helper.Get4nAlignedTextLength(sDummyComment) +
						Marshal.SizeOf(m_ChangeScreenActionDataRangeStruct));
					break;
				case 70:
					// 画面を開く
					iSize = (uint)(base.GetSize() + 
						Marshal.SizeOf(m_HeaderRangeStruct) + Helper.Get4nAlignedTextLength(m_sPartsNameForPartsData2) + Helper.Get4nAlignedTextLength(sDummyComment) +
						Marshal.SizeOf(m_OpenScreenActionDataRangeStruct) +
						Marshal.SizeOf(m_UseReferenceDeviceStruct) + Marshal.SizeOf(m_UseReferenceDeviceXStruct) + Marshal.SizeOf(m_UseReferenceDeviceYStruct) 
						);
					break;
				case 71:
					// 画面を閉じる
					iSize = (uint)(base.GetSize() + 
						Marshal.SizeOf(m_HeaderRangeStruct) + Helper.Get4nAlignedTextLength(m_sPartsNameForPartsData2) + Helper.Get4nAlignedTextLength(sDummyComment) +
						Marshal.SizeOf(m_CloseScreenActionDataRangeStruct) +
						Marshal.SizeOf(m_UseReferenceDeviceStruct) 
						);
					break;
				// An unknown PartID returns 0, which excludes even the base size.
				default:
					// 不明
					break;
			}
			

			return iSize;
		}

		/// <summary>
		/// エンティティ名称を取得
		/// </summary>
		/// <returns></returns>
		public override string GetEntityType()
		{
			return "GOTOSCREENBUTTON";
		}

		/// <summary>
		/// パーツコードやパーツＮＯを設定する
		/// </summary>
		/// <param name="partsLinkData">パーツリンクデータ参照型</param>
		/// <param name="partsDataPtr">パーツデータポインタ</param>
		public override void SetPartsLinkData(ref PartsLinkDataSOBase partsLinkData, uint partsDataPtr)
		{
			// Forwards the header's PartID and PartNo, so the link data follows whichever action
			// layout was read or set.
			base.SetPartsLinkData(ref partsLinkData, partsDataPtr, m_HeaderRangeStruct.PartID, m_HeaderRangeStruct.PartNo);
		}

		/// <summary>
		/// モードを設定する
		/// </summary>
		/// <param name="currentMode"></param>
		public override void SetCurrentMode(short currentMode)
		{
			// The short is widened into the Int32 header field, which WriteData emits as four
			// bytes.
			m_HeaderRangeStruct.CurrentMode = (short)currentMode;
		}

		#endregion
	}
}
