/*
 * Converts one push-button part between the editor's PartLabelCDC model and a fixed binary record,
 * and measures that record. SetData (or the multi-function variant) fills the header, the three
 * action ranges, the device, the colour layers, the label texts and, for Windows fonts, rendered
 * text bitmaps. Write then emits these pieces in one fixed order, and GetSize adds up the same
 * pieces. Read consumes a record in exactly Write's order, and GetData or
 * GetDataForMultiFunctionButton turn the ranges back into a label. The ranges z, aa and ab, the
 * two encodings and the Windows-font flag are shared state: the encodings must be set before Write
 * or GetSize count text bytes, and when the Windows-font flag is set Write needs the bitmap arrays
 * that only SetData builds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Text;

using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.CDC;
using WindOINV3.FontManager.Fonts;
using WindOINV3.ProjectDB;
using WindOINV3.Common.CommonInterface;
using WindOINV3.Data;
using WindOINV3.Data.DataObjects;
using WindOINV3.Data.DataObjects.ShapeComponents;
using CHANNEL_INFO_STRUCT = WindOINV3.Common.CDC.DataDisplayCDC.MessageDisplayCDC.CHANNEL_INFO_STRUCT;
using WindOINV3.RepManager;
using WindOINV3.RepManager.RepresentationClasses;
using WindLDR.Globals;
using WindOINV3.Common.Enums;


namespace WindOINV3.Serialization.PartObjects
{
	/// <summary>
	/// Holds a button's binary ranges as fields: z (geometry and mode bits), aa (image library) and
	/// ab (text and font), plus the header, texts, device and Windows-font data. The parameterless
	/// constructor leaves all ranges zeroed, while the IComponent constructor fills editor defaults
	/// through the bool constructors.
	/// </summary>
	public class PDButtonSO
		: PartObjectSO
	{
		/*============================================================*/
		#region 構造体の定義 - Structs
		internal HEADERRANGE_STRUCT m_HeaderRangeStruct;

		/// <summary>
		/// Eight-byte record header, written first. With the default sequential layout, the byte,
		/// byte and three shorts sit at offsets 0, 1, 2, 4 and 6, matching the field comments, so
		/// Marshal.SizeOf gives 8.
		/// </summary>
		public struct HEADERRANGE_STRUCT
		{
			public byte m_byHeaderSize;		//0x00
			public byte m_byPartID;			//0x01
			public short m_nPartNo;			//0x02
			public short m_nDummy1;		    //0x04
			public short m_nRevisionNo;		//0x06

			/// <summary>
			/// The bool argument only selects this constructor. It sets part ID 7, part number 0
			/// and revision 10; SetData later replaces the part number for ordinary buttons with a
			/// value from the shared button counter.
			/// </summary>
			public HEADERRANGE_STRUCT(bool dummy)
			{
				m_byPartID = 7;
                m_nPartNo = 0;
				m_nDummy1 = 0;
                m_nRevisionNo = 10;
				//
				m_byHeaderSize = 0;
				// m_byHeaderSize is zeroed first because a struct constructor must assign every
				// field before `this` can be passed out. The 8 computed here covers only the bare
				// header; SetData later replaces it with the header plus the padded name and
				// comment lengths.
				m_byHeaderSize = (byte)Marshal.SizeOf(this);
			}

            /// <summary>
            /// MemberwiseClone copies a boxed image of the argument. Because every field is a value
            /// type, the result equals a plain struct assignment.
            /// </summary>
            public HEADERRANGE_STRUCT(HEADERRANGE_STRUCT a_HeaderRangeStruct)
			{
                this = (HEADERRANGE_STRUCT)a_HeaderRangeStruct.MemberwiseClone();
			}
		}

		/// <summary>
		/// Geometry and mode range; it is the only state the PartObjectSO copy constructor carries
		/// over.
		/// </summary>
		protected ACTIONDATARANGE1_STRUCT z;

		/// <summary>
		/// Sixteen bytes: two corner points, the mode bit field, the set-by-state byte, a short,
		/// the layer flag and three padding bytes, written and read in that order. SetData stores
		/// Point1 as (0,0) and Point2 as end minus start, so both are relative to m_ptLeftTop. The
		/// mode bits this class reads or writes are: 0 ON delay, 2 semi-permanent action, 4 device
		/// view mode, 6 no touch sound.
		/// </summary>
		public struct ACTIONDATARANGE1_STRUCT
		{
            public short m_nPoint1X;		//0x08
			public short m_nPoint1Y;		//0x0a
            public short m_nPoint2X;		//0x0c
			public short m_nPoint2Y;		//0x0e
			//
			public byte m_byActionOrViewMode;	//f4	//ViewMode
													//個数分の割り当て処理をしていない物にある
													//bit0:ON遅延，bit1:ローカルランプ表示位置を考慮した画面表示(?)，
													//bit2:ステータスタグ(?),
													//bit3:ボタンダミー(ラベルボタンをダミーボタンか)(?)
													//bit4:見えなくする(ボタンとして動作しない)
													//bit5:最初の一回(画面全体が更新処理対象(bitmap font))(?)
													//bit6:1タッチ音なし
			public byte m_bySetByState;			//0:設定ビットOFFのとき、1:設定ビットONのとき			
			public short m_nDummy;			//f6

            /// <summary>
            /// A value of 1 means back layer; GetData reads any other value as the front layer.
            /// </summary>
            public byte layerFlg;
            //
            public byte uiDummy1;
            public byte uiDummy2;
            public byte uiDummy3;

			/// <summary>
			/// Zeroes all fields, so no mode bit is set and the part starts on the front layer.
			/// </summary>
			public ACTIONDATARANGE1_STRUCT(bool dummy)
			{
				m_nPoint1X = 0;
				m_nPoint1Y = 0;
				m_nPoint2X = 0;
				m_nPoint2Y = 0;
				m_byActionOrViewMode = 0;
				m_bySetByState = 0;
				m_nDummy = 0;

                layerFlg = 0;

                uiDummy1 = 0;
                uiDummy2 = 0;
                uiDummy3 = 0;
			}

            public ACTIONDATARANGE1_STRUCT(ACTIONDATARANGE1_STRUCT a_ActionDataRange1Struct)
			{
                this = (ACTIONDATARANGE1_STRUCT)a_ActionDataRange1Struct.MemberwiseClone();
			}
		}

		/// <summary>
		/// Image-library range, written after the device data. Its two layer counts also decide how
		/// many four-byte colour records follow it in the stream.
		/// </summary>
		protected ACTIONDATARANGE2_STRUCT aa;

		/// <summary>
		/// Image-library range. The low two bits of m_byLibrary_ON pick the image kind (1
		/// user-created or no image, 3 picture), and bit 7 carries blink, so the byte must be
		/// changed bit by bit and never overwritten whole after the blink bit is set.
		/// </summary>
		public struct ACTIONDATARANGE2_STRUCT
		{
			public short m_nWidth;			//8x8のときの最終画像パートを作成する場合には、SetDataで計算後セットする。
			public short m_nHeight;			//b0
			/// <summary>
			/// With mode bit 4 clear, GetData treats an OFF ID of 0 as the no-image view mode.
			/// </summary>
			public short m_nPartsLibraryID_OFF;			//存在しないパートライブラリならばoff
			public short m_nPartsLibraryID_ON;			//存在しないパートライブラリならばoff
			//
			public byte m_byLibrary_OFF;		//0:esvs 8*8の場合は作成(gvs::Save（）時)、1:wuvs、3:esvs登録済 c0
			public byte m_byLibrary_ON;			//0:esvs 8*8の場合は作成(gvs::Save（）時)、1:wuvs、3:esvs登録済
			/// <summary>
			/// m_byOFFLibraryNo and m_byONLibraryNo count the colour layer records that Write emits
			/// after this range. The layer lists must hold at least that many entries.
			/// </summary>
			public byte m_byOFFLibraryNo;		//色の登録ないときには3
			public byte m_byONLibraryNo;		//c4

			/// <summary>
			/// Defaults both library kinds to 1, which GetData reads as user-created or no image,
			/// with no colour layers.
			/// </summary>
			public ACTIONDATARANGE2_STRUCT(bool dummy)
			{
				m_nWidth = 0;
				m_nHeight = 0;
				m_nPartsLibraryID_OFF = 0;
				m_nPartsLibraryID_ON = 0;
				m_byLibrary_OFF = 1;
				m_byLibrary_ON = 1;
				m_byOFFLibraryNo = 0;
				m_byONLibraryNo = 0;
			}

            public ACTIONDATARANGE2_STRUCT(ACTIONDATARANGE2_STRUCT a_ActionDataRange2Struct)
			{
                this = (ACTIONDATARANGE2_STRUCT)a_ActionDataRange2Struct.MemberwiseClone();
			}
		}

		/// <summary>
		/// Text range, written after the colour layers.
		/// </summary>
		protected ACTIONDATARANGE3_STRUCT ab;

		/// <summary>
		/// Thirty-six bytes with sequential layout; GetSize counts it whole through Marshal.SizeOf.
		/// In the stream, outline fonts replace the two magnification bytes with one short outline
		/// size. That keeps the byte count unchanged, so the size sum holds either way.
		/// </summary>
		public struct ACTIONDATARANGE3_STRUCT
		{
			public byte m_byOFFTextColor;
			public byte m_byONTextColor;
			public short m_nDummy4;			//c8ダミー
			public short m_nTextPointX;		//かかるボタンの左上から
			public short m_nTextPointY;		//ca cc
			//
			public byte m_byDummy5;			//ダミーデータ
			public byte m_byDummy6;			//d0d1
			public byte m_byDummy7;			//d2

			public byte m_byFontSize;		//強制的にfd
			public byte m_byFontType;		//wri?
			public byte m_byFontStyle;		//font_style, 

			/// <summary>
			/// SetData writes 0xff to both for Windows fonts. For Stroke it writes 0 height and the
			/// size index as width; for other bitmap fonts it writes the mapped magnification.
			/// </summary>
			public byte m_byHeightMagnify;	//0xff
			public byte m_byWidthMagnify;	//0xff
			public byte m_byDummy8;			//0x03

			public byte m_byAlignText;		//d8

			public byte m_byRotation;
			/// <summary>
			/// Used only for outline fonts: SetData stores LineSpacing here and GetData reads it
			/// back.
			/// </summary>
			public sbyte lineSpace;        //0xda:line_space, wng八が最大, widht attack Magnification
			//
			public byte m_bySwitchLanguage;		//0:Normalread, 1:message
			public byte dummy9;
			/// <summary>
			/// When converting these fields, GetData passes 0xFFFF and SetData passes 0 as the
			/// second argument of Helper.GetSecurityGroup.
			/// </summary>
			public ushort passwordDisplay;	//0xffff:unusedデフォルトでないとき0. String = ~WORD + 1 
			public ushort passwordInput;	//デフォルトでないとき0xffff:DM  
			public short m_uiTimeSec;

			public short m_nONTextID;
			public short m_nOFFTextID;
			/// <summary>
			/// SetData first sets these to the Windows-font block size in bytes, then overwrites
			/// them with the text plus font length counted in four-byte units.
			/// </summary>
			public short m_nTextDataPointerON;	//文字情報indexcheckbox
			public short m_nTextDataPointerOFF;


			/// <summary>
			/// Defaults: colour index 1 for both labels; font size, font type and both
			/// magnifications 1; 65535 for both security fields; every other field zero.
			/// </summary>
			public ACTIONDATARANGE3_STRUCT(bool dummy)
			{
				m_byOFFTextColor = 1;
				m_byONTextColor = 1;
				m_nDummy4 = 0;
				m_nTextPointX = 0;
				m_nTextPointY = 0;
				//
				m_byDummy5 = 0;
				m_byDummy6 = 0;
				m_byDummy7 = 0;

				m_byFontSize = 1;
				m_byFontType = 1;
                //
				m_byFontStyle = 0;
				m_byHeightMagnify = 1;
				m_byWidthMagnify = 1;
				m_byDummy8 = 0;

				m_byAlignText = 0;

				m_byRotation = 0;
				lineSpace = 0;
				//
				dummy9 = 0;
				passwordDisplay = 65535;
				passwordInput = 65535;
				m_uiTimeSec = 0;
				m_bySwitchLanguage = 0;

				m_nONTextID = 0;
				m_nOFFTextID = 0;
				m_nTextDataPointerON = 0;
				m_nTextDataPointerOFF = 0;
			}

			private ACTIONDATARANGE3_STRUCT(ACTIONDATARANGE3_STRUCT a_ActionDataRange3Struct)
			{
				this = (ACTIONDATARANGE3_STRUCT)a_ActionDataRange3Struct.MemberwiseClone();
			}
		}

		protected LIBSCREENGROUPDATA_STRUCT m_LibScreenGroupDataStruct;

		/// <summary>
		/// OFF and ON label strings. SetData stores empty strings when the language switch is on,
		/// and copies the OFF label into the ON slot unless set-by-state is checked.
		/// </summary>
		public struct TEXTDATA_STRUCT
		{
			public string m_strOFFTextData;
			public string m_strONTextData;

			public TEXTDATA_STRUCT(bool dummy)
			{
				m_strOFFTextData = String.Empty;
				m_strONTextData = String.Empty;
			}

            public TEXTDATA_STRUCT(TEXTDATA_STRUCT a_TextDataStruct)
			{
                this = (TEXTDATA_STRUCT)a_TextDataStruct.MemberwiseClone();
			}
		}

		protected TEXTDATA_STRUCT m_TextDataStruct;

		/// <summary>
		/// Reference device, written right after z and read back with ReadDeviceData. SetData fills
		/// it from the label's device string.
		/// </summary>
		protected DEVICE_STRUCT m_ReferenceDeviceStruct;

        /// <summary>
        /// Typeface names of the Windows font. They are written after each label only when the
        /// Windows-font flag is set, in the encoding from Helper.GetEncodingForFontName(true).
        /// </summary>
        private string m_sFontOFFTypeFaceName = string.Empty;
        private string m_sFontONTypeFaceName = string.Empty;
        /// <summary>
        /// Created by both the parameterless and the component constructors. SetData replaces them
        /// with the label's own objects, so both sides then share the same instances.
        /// </summary>
        private WindowsFontCDC m_WinFontOFFCDC = null;
        private WindowsFontCDC m_WinFontONCDC = null;
        /// <summary>
        /// Bitmap dimensions that Read takes from the stream. Nothing else in this class assigns
        /// them, so they stay (0,0) until a Read.
        /// </summary>
        private Size m_szONWinFontSize;
        private Size m_szOFFWinFontSize;
        /// <summary>
        /// Encodings for the label bytes. Read replaces them through Helper.GetEncoding and SetData
        /// through GetEncoding. Write and GetSize must use the same encodings so that the counted
        /// and the written byte lengths agree.
        /// </summary>
        private Encoding m_OFFEncoding = Encoding.GetEncoding("iso-8859-1");
        private Encoding m_ONEncoding = Encoding.GetEncoding("iso-8859-1");
        /// <summary>
        /// Set only by the component constructor. If the component is not a PartObjectComponent,
        /// the `as` cast yields null and the member access throws; if its partDataCDC is not a
        /// PartLabelCDC, the direct cast throws InvalidCastException.
        /// </summary>
        PartLabelCDC partLabelCDC = null;

        /// <summary>
        /// Rendered label bitmaps that SetData builds for Windows fonts. Write emits every byte of
        /// them, while Read skips the stored bitmap bytes and does not fill these arrays.
        /// </summary>
        private byte[] pBmpDataOFF;
        private byte[] pBmpDataON;
		#endregion
		/*============================================================*/


        protected bool IsMultiButtonFlag = false;

        public void SetIsMultiButtonFlag( bool flag )
        {
            this.IsMultiButtonFlag = flag;
        }

		/// <summary>
		/// Leaves every range struct at its all-zero default rather than the bool-constructor
		/// defaults. Header size, part ID, library kinds, colours and security fields therefore
		/// start at 0 until Read or SetData fills them.
		/// </summary>
		public PDButtonSO()
		{
            // Write recomputes the trigger size from the trigger objects, so this zero only
            // matters until the first Write.
            this.objTriggerConditionManagerSO.m_TriggerInfo.m_nSizeOfTriggerCondition = 0;
            this.objTriggerConditionManagerSO.m_TriggerInfo.m_nDummy = 0;
            this.m_WinFontOFFCDC = new WindowsFontCDC();
            this.m_WinFontONCDC = new WindowsFontCDC();
		}

		/// <summary>
		/// Component constructor: fills every range with editor defaults and keeps the component's
		/// label data.
		/// </summary>
		public PDButtonSO(IComponent component)
			:base (component)
		{
            this.objTriggerConditionManagerSO.m_TriggerInfo.m_nSizeOfTriggerCondition = 0;
            this.objTriggerConditionManagerSO.m_TriggerInfo.m_nDummy = 0;

            this.partLabelCDC = (PartLabelCDC)((component as PartObjectComponent).partDataCDC);

            this.m_HeaderRangeStruct = new HEADERRANGE_STRUCT(true);
			this.z = new ACTIONDATARANGE1_STRUCT(true);
			this.aa = new ACTIONDATARANGE2_STRUCT(true);
     		this.ab = new ACTIONDATARANGE3_STRUCT(true);
			this.m_LibScreenGroupDataStruct = new LIBSCREENGROUPDATA_STRUCT(true);
			this.m_TextDataStruct = new TEXTDATA_STRUCT(true);

			this.m_ReferenceDeviceStruct = new DEVICE_STRUCT(true);

            this.m_WinFontOFFCDC = new WindowsFontCDC();
            this.m_WinFontONCDC = new WindowsFontCDC();
		}

		/// <summary>
		/// Copies only the z range from another instance, which must be a PDButtonSO or the cast
		/// throws. All other ranges stay zeroed, and both font CDC fields stay null.
		/// </summary>
		public PDButtonSO(PartObjectSO objPartObjectSO)
		{
			this.z = ((PDButtonSO)objPartObjectSO).z;
		}

		/// <summary>
		/// Emits the record in a fixed order: header, name, comment, z, device, aa, OFF then ON
		/// colour layers, and ab. Then, for each label, comes an optional Windows-font block, the
		/// text and an optional face name. Last come the input and visible trigger sections, each
		/// led by a four-byte info header. Read consumes the same order, so a field added here must
		/// also be added there and to GetSize.
		/// </summary>
		public override void Write(ref BinaryWriterEx bw)
		{
			// Header bytes are written one field at a time, so this call order, not the struct's
			// memory layout, defines the format.
			bw.WriteByte(this.m_HeaderRangeStruct.m_byHeaderSize);
			bw.WriteByte(this.m_HeaderRangeStruct.m_byPartID);
			bw.WriteShort(this.m_HeaderRangeStruct.m_nPartNo);
			bw.WriteShort(this.m_HeaderRangeStruct.m_nDummy1);
			bw.WriteShort(this.m_HeaderRangeStruct.m_nRevisionNo);
			//
			bw.WriteString(this.m_sPartsName);
			bw.WriteString(this.m_sComment);

			bw.WriteShort(this.z.m_nPoint1X);
			bw.WriteShort(this.z.m_nPoint1Y);
			bw.WriteShort(this.z.m_nPoint2X);
			bw.WriteShort(this.z.m_nPoint2Y);
			bw.WriteByte(this.z.m_byActionOrViewMode);
			bw.WriteByte(this.z.m_bySetByState);
			bw.WriteShort(this.z.m_nDummy);
            bw.WriteByte(this.z.layerFlg);
            bw.WriteByte(this.z.uiDummy1);
            bw.WriteByte(this.z.uiDummy2);
            bw.WriteByte(this.z.uiDummy3);

			WriteDeviceData(ref bw, this.m_ReferenceDeviceStruct);

			bw.WriteShort(this.aa.m_nWidth);
			bw.WriteShort(this.aa.m_nHeight);
			bw.WriteShort(this.aa.m_nPartsLibraryID_OFF);
			bw.WriteShort(this.aa.m_nPartsLibraryID_ON);
			bw.WriteByte(this.aa.m_byLibrary_OFF);
			bw.WriteByte(this.aa.m_byLibrary_ON);
			bw.WriteByte(this.aa.m_byOFFLibraryNo);
			bw.WriteByte(this.aa.m_byONLibraryNo);

			//ColorData
			{
				// One four-byte record per OFF layer: foreground, background, dummy, pattern. With
				// m_byOFFLibraryNo 3 this writes 12 bytes; a count of 0 writes nothing.
				int i = Convert.ToInt32(this.aa.m_byOFFLibraryNo);
				for (int j = 0; j < i; j++)
				{
					bw.WriteByte(this.m_arrOffLayerData[j].m_byFgColor);
					bw.WriteByte(this.m_arrOffLayerData[j].m_byBgColor);
					bw.WriteByte(this.m_arrOffLayerData[j].m_byDummy);
					bw.WriteByte(this.m_arrOffLayerData[j].m_byPattern);
				}
			}
			{
				// The same four-byte record for the ON layers, counted by m_byONLibraryNo.
				int i = Convert.ToInt32(this.aa.m_byONLibraryNo);
				for (int j = 0; j < i; j++)
				{
					bw.WriteByte(this.m_arrOnLayerData[j].m_byFgColor);
					bw.WriteByte(this.m_arrOnLayerData[j].m_byBgColor);
					bw.WriteByte(this.m_arrOnLayerData[j].m_byDummy);
					bw.WriteByte(this.m_arrOnLayerData[j].m_byPattern);
				}
			}

			bw.WriteByte(this.ab.m_byOFFTextColor);
			bw.WriteByte(this.ab.m_byONTextColor);
			bw.WriteShort(this.ab.m_nDummy4);
			bw.WriteShort(this.ab.m_nTextPointX);
			bw.WriteShort(this.ab.m_nTextPointY);
			bw.WriteByte(this.ab.m_byDummy5);
			bw.WriteByte(this.ab.m_byDummy6);
			bw.WriteByte(this.ab.m_byDummy7);

			bw.WriteByte(this.ab.m_byFontSize);
			bw.WriteByte(this.ab.m_byFontType);
			bw.WriteByte(this.ab.m_byFontStyle);

            // Outline fonts store a short size in the two bytes that the magnifications use for
            // other fonts. Read runs the same test on the font type it read two bytes earlier, so
            // the font type must come before this branch.
            if (Helper.IsOutLineFont(ab.m_byFontType))
            {
               bw.WriteShort(this.m_byOTFontSize);
            }
            else
            {
                bw.WriteByte(this.ab.m_byHeightMagnify);
                bw.WriteByte(this.ab.m_byWidthMagnify);
            }
            bw.WriteByte(this.ab.m_byDummy8);

			bw.WriteByte(this.ab.m_byAlignText);

			bw.WriteByte(this.ab.m_byRotation);
			bw.WriteSByte(this.ab.lineSpace);
			bw.WriteByte(this.ab.m_bySwitchLanguage);
			bw.WriteByte(this.ab.dummy9);
			bw.WriteUShort(this.ab.passwordDisplay);
			bw.WriteUShort(this.ab.passwordInput);
			bw.WriteShort(this.ab.m_uiTimeSec);
			//
			bw.WriteShort(this.ab.m_nONTextID);
			bw.WriteShort(this.ab.m_nOFFTextID);
			bw.WriteShort(this.ab.m_nTextDataPointerON);
			bw.WriteShort(this.ab.m_nTextDataPointerOFF);
 
            // Windows-font block for the OFF label: the bitmap header, the raw bitmap bytes, then
            // the font metrics. The loop writes pBmpDataOFF.Length bytes, while Read skips
            // BitmapDataSize bytes, so the two must match for the following fields to line up.
            if (m_bIsWindowsFont)
            {
                PartLabelCDC objPartLabel = new PartLabelCDC();
                this.SetTextAlignment(ref objPartLabel, this.ab.m_byAlignText);
              
                bw.WriteUInt(this.m_FontBitmapDataOFF.BitmapDataSize);
                bw.WriteShort(this.m_FontBitmapDataOFF.BitmapSizeX);
                bw.WriteShort(this.m_FontBitmapDataOFF.BitmapSizeY);
                bw.WriteByte(this.m_FontBitmapDataOFF.Compression);
                bw.WriteByte(this.m_FontBitmapDataOFF.Colors);
                bw.WriteByte(this.m_FontBitmapDataOFF.Dummy1);
                bw.WriteByte(this.m_FontBitmapDataOFF.Dummy2);
                for (int i = 0; i < this.pBmpDataOFF.Length; ++i)
                {
                    bw.WriteByte(this.pBmpDataOFF[i]);
                }

                // Font metrics: three ints, then eight single bytes narrowed from the char fields.
                bw.WriteInt(this.m_FontOFFData.Height);
                bw.WriteInt(this.m_FontOFFData.Width);
                bw.WriteInt(this.m_FontOFFData.Weight);
                bw.WriteByte((byte)this.m_FontOFFData.ItalicType);
                bw.WriteByte((byte)this.m_FontOFFData.PitchFamily);
                bw.WriteByte((byte)this.m_FontOFFData.CharSet);
                bw.WriteByte((byte)this.m_FontOFFData.Dummy1);
                bw.WriteByte((byte)this.m_FontOFFData.CharacterPitch);
                bw.WriteByte((byte)this.m_FontOFFData.SpaceBetnLines);
                bw.WriteByte((byte)this.m_FontOFFData.Dummy2);
                bw.WriteByte((byte)this.m_FontOFFData.Dummy3);
            }

            // The font index derived from the font type is passed, with the encoding, to every
            // label and face-name WriteString call below.
            int count = Helper.GetFontIndexByFontType(ab.m_byFontType);
			bw.WriteString(this.m_TextDataStruct.m_strOFFTextData, this.m_OFFEncoding, count, false);
            if (m_bIsWindowsFont)
            {
                bw.WriteString(this.m_sFontOFFTypeFaceName, Helper.GetEncodingForFontName(true), count, false);
            }

            // The same block for the ON label. It follows the OFF text and face name rather than
            // sitting next to the OFF block.
            if (m_bIsWindowsFont)
            {
                PartLabelCDC objPartLabel = new PartLabelCDC();
                this.SetTextAlignment(ref objPartLabel, this.ab.m_byAlignText);

                bw.WriteUInt(this.m_FontBitmapDataON.BitmapDataSize);
                bw.WriteShort(this.m_FontBitmapDataON.BitmapSizeX);
                bw.WriteShort(this.m_FontBitmapDataON.BitmapSizeY);
                bw.WriteByte(this.m_FontBitmapDataON.Compression);
                bw.WriteByte(this.m_FontBitmapDataON.Colors);
                bw.WriteByte(this.m_FontBitmapDataON.Dummy1);
                bw.WriteByte(this.m_FontBitmapDataON.Dummy2);
                for (int i = 0; i < this.pBmpDataON.Length; ++i)
                {
                    bw.WriteByte(this.pBmpDataON[i]);
                }

                bw.WriteInt(this.m_FontONData.Height);
                bw.WriteInt(this.m_FontONData.Width);
                bw.WriteInt(this.m_FontONData.Weight);
                bw.WriteByte((byte)this.m_FontONData.ItalicType);
                bw.WriteByte((byte)this.m_FontONData.PitchFamily);
                bw.WriteByte((byte)this.m_FontONData.CharSet);
                bw.WriteByte((byte)this.m_FontONData.Dummy1);
                bw.WriteByte((byte)this.m_FontONData.CharacterPitch);
                bw.WriteByte((byte)this.m_FontONData.SpaceBetnLines);
                bw.WriteByte((byte)this.m_FontONData.Dummy2);
                bw.WriteByte((byte)this.m_FontONData.Dummy3);
            }            

            bw.WriteString(this.m_TextDataStruct.m_strONTextData, this.m_ONEncoding, count, false);
            if (m_bIsWindowsFont)
            {
                bw.WriteString(this.m_sFontONTypeFaceName, Helper.GetEncodingForFontName(true), count, false);
            }

            // The size is recomputed from the trigger objects just before it is written, so the
            // stored size matches the data that follows.
            this.objTriggerConditionManagerSO.m_TriggerInfo.m_nSizeOfTriggerCondition = Convert.ToInt16(this.objTriggerConditionManagerSO.GetTriggerObjectSize());
			bw.WriteShort(this.objTriggerConditionManagerSO.m_TriggerInfo.m_nSizeOfTriggerCondition);
            // Size, membrane-switch byte and dummy byte make four bytes here, as Read reads them.
            bw.WriteByte(this.objTriggerConditionManagerSO.m_TriggerInfo.m_MembraneSwitch);
            bw.WriteByte(this.objTriggerConditionManagerSO.m_TriggerInfo.m_nDummy);
            //
            this.objTriggerConditionManagerSO.m_VisibleTriggerInfo.m_nSizeOfTriggerCondition = Convert.ToInt16(this.objTriggerConditionManagerSO.GetVisibleTriggerObjectSize());
            // The visible size computed above is emitted after the input trigger data, directly
            // ahead of the visible trigger data.
            this.objTriggerConditionManagerSO.WriteTriggerData(ref bw);
            bw.WriteShort(this.objTriggerConditionManagerSO.m_VisibleTriggerInfo.m_nSizeOfTriggerCondition);
            bw.WriteByte(this.objTriggerConditionManagerSO.m_VisibleTriggerInfo.m_MembraneSwitch);
            bw.WriteByte(this.objTriggerConditionManagerSO.m_VisibleTriggerInfo.m_nDummy);
            this.objTriggerConditionManagerSO.WriteVisibleTriggerData(ref bw);
		}

		/// <summary>
		/// Reads the record in Write's order. Colour layers are appended to the existing lists, so
		/// reading into an instance that already holds layers keeps the old entries ahead of the
		/// new ones.
		/// </summary>
		public override void Read(ref BinaryReaderEx br)
		{
			this.m_HeaderRangeStruct.m_byHeaderSize = (byte)br.ReadByte();
			this.m_HeaderRangeStruct.m_byPartID = (byte)br.ReadByte();
			this.m_HeaderRangeStruct.m_nPartNo = br.ReadShort();
			this.m_HeaderRangeStruct.m_nDummy1 = br.ReadShort();
			this.m_HeaderRangeStruct.m_nRevisionNo = br.ReadShort();
			//
			this.m_sPartsName = string.Empty;
			this.m_sPartsName = br.ReadString();
			this.m_sComment = string.Empty;
			this.m_sComment = br.ReadString();
			//

			this.z.m_nPoint1X = br.ReadShort();
			this.z.m_nPoint1Y = br.ReadShort();
			this.z.m_nPoint2X = br.ReadShort();
			this.z.m_nPoint2Y = br.ReadShort();

			this.z.m_byActionOrViewMode = (byte)br.ReadByte();
			this.z.m_bySetByState = (byte)br.ReadByte();
			this.z.m_nDummy = br.ReadShort();
            this.z.layerFlg         = (byte)br.ReadByte();
            this.z.uiDummy1         = (byte)br.ReadByte();
            this.z.uiDummy2         = (byte)br.ReadByte();
            this.z.uiDummy3         = (byte)br.ReadByte();

			// Device data sits between z and aa, mirroring WriteDeviceData.
			this.m_ReferenceDeviceStruct = ReadDeviceData(br);

			this.aa.m_nWidth = br.ReadShort();
			this.aa.m_nHeight = br.ReadShort();
			this.aa.m_nPartsLibraryID_OFF = br.ReadShort();
			this.aa.m_nPartsLibraryID_ON = br.ReadShort();
			this.aa.m_byLibrary_OFF = (byte)br.ReadByte();
			this.aa.m_byLibrary_ON = (byte)br.ReadByte();
			this.aa.m_byOFFLibraryNo = (byte)br.ReadByte();
			this.aa.m_byONLibraryNo = (byte)br.ReadByte();
			//ColorData
			int i = 0;
			// The counts are bytes, so each list holds at most 255 records of four single bytes.
			for (i = 0; i < this.aa.m_byOFFLibraryNo; i++)
			{
				LayerDataCDC.LAYERDATA_STRUCT aLayerDataStruct = new LayerDataCDC.LAYERDATA_STRUCT();

                aLayerDataStruct.m_byFgColor = (byte)br.ReadByte();
                aLayerDataStruct.m_byBgColor = (byte)br.ReadByte();
                aLayerDataStruct.m_byDummy = (byte)br.ReadByte();
                aLayerDataStruct.m_byPattern = (byte)br.ReadByte();

				this.m_arrOffLayerData.Add(aLayerDataStruct);
			}

			for (i = 0; i < this.aa.m_byONLibraryNo; i++)
			{
				LayerDataCDC.LAYERDATA_STRUCT aLayerDataStruct = new LayerDataCDC.LAYERDATA_STRUCT();

                aLayerDataStruct.m_byFgColor = (byte)br.ReadByte();
                aLayerDataStruct.m_byBgColor = (byte)br.ReadByte();
                aLayerDataStruct.m_byDummy = (byte)br.ReadByte();
                aLayerDataStruct.m_byPattern = (byte)br.ReadByte();

				this.m_arrOnLayerData.Add(aLayerDataStruct);
			}

			this.ab.m_byOFFTextColor = (byte)br.ReadByte();
			this.ab.m_byONTextColor = (byte)br.ReadByte();
			this.ab.m_nDummy4 = br.ReadShort();
			this.ab.m_nTextPointX = br.ReadShort();
			this.ab.m_nTextPointY = br.ReadShort();
			this.ab.m_byDummy5 = (byte)br.ReadByte();
			this.ab.m_byDummy6 = (byte)br.ReadByte();
			this.ab.m_byDummy7 = (byte)br.ReadByte();

			this.ab.m_byFontSize = (byte)br.ReadByte();
			this.ab.m_byFontType = (byte)br.ReadByte();
			this.ab.m_byFontStyle = (byte)br.ReadByte();

            // The Windows-font flag is derived from font type 16 here, before any later branch
            // tests it. The outline test below must match Write's so that exactly one short or two
            // bytes are consumed.
            this.m_bIsWindowsFont = ab.m_byFontType == 16;
            if (Helper.IsOutLineFont(ab.m_byFontType))
            {
                this.m_byOTFontSize = br.ReadShort();
            }
            else
            {
                this.ab.m_byHeightMagnify = (byte)br.ReadByte();
                this.ab.m_byWidthMagnify = (byte)br.ReadByte();
            }
            this.ab.m_byDummy8 = (byte)br.ReadByte();
            //
			this.ab.m_byAlignText = (byte)br.ReadByte();
			this.ab.m_byRotation = (byte)br.ReadByte();
			this.ab.lineSpace = (sbyte)br.ReadSByte();
			this.ab.m_bySwitchLanguage = (byte)br.ReadByte();
			this.ab.dummy9 = (byte)br.ReadByte();
			this.ab.passwordDisplay = (ushort)br.ReadUShort();
			this.ab.passwordInput = (ushort)br.ReadUShort();
			this.ab.m_uiTimeSec = br.ReadShort();
			//
			this.ab.m_nONTextID = br.ReadShort();
			this.ab.m_nOFFTextID = br.ReadShort();
			this.ab.m_nTextDataPointerON = br.ReadShort();
			this.ab.m_nTextDataPointerOFF = br.ReadShort();

			// Both labels are reset before the font blocks; they get their values only from the
			// string reads below.
			this.m_TextDataStruct.m_strOFFTextData = string.Empty;
			this.m_TextDataStruct.m_strONTextData = string.Empty;

            // The bitmap bytes are skipped. Only their count and dimensions are kept, in
            // m_uiBitmapDataSizeOFF and m_szOFFWinFontSize, which GetSize and GetData use.
            if (m_bIsWindowsFont)
            {
                //BITMAP FONT INFO struct
                this.m_FontBitmapDataOFF.BitmapDataSize = br.ReadUInt();
                this.m_FontBitmapDataOFF.BitmapSizeX = br.ReadShort();
                this.m_FontBitmapDataOFF.BitmapSizeY = br.ReadShort();
                this.m_FontBitmapDataOFF.Compression = br.ReadByte();
                this.m_FontBitmapDataOFF.Colors = br.ReadByte();
                this.m_FontBitmapDataOFF.Dummy1 = br.ReadByte();
                this.m_FontBitmapDataOFF.Dummy2 = br.ReadByte();
                for (ulong index = 0; index < this.m_FontBitmapDataOFF.BitmapDataSize; ++index)
                {
                    br.ReadByte();
                }

                //Set Buttons Width nad height based on the Text size.
                this.m_szOFFWinFontSize.Width = (int)this.m_FontBitmapDataOFF.BitmapSizeX;
                this.m_szOFFWinFontSize.Height = (int)this.m_FontBitmapDataOFF.BitmapSizeY;

                m_uiBitmapDataSizeOFF = this.m_FontBitmapDataOFF.BitmapDataSize;

                this.m_FontOFFData.Height = (int)br.ReadInt32();
                this.m_FontOFFData.Width = (int)br.ReadInt32();
                this.m_FontOFFData.Weight = (int)br.ReadInt32();
                this.m_FontOFFData.ItalicType = Convert.ToChar(br.ReadByte());
                this.m_FontOFFData.PitchFamily = Convert.ToChar(br.ReadByte());
                this.m_FontOFFData.CharSet = Convert.ToChar(br.ReadByte());
                this.m_FontOFFData.Dummy1 = Convert.ToChar(br.ReadByte());
                this.m_FontOFFData.CharacterPitch = Convert.ToChar(br.ReadByte());
                this.m_FontOFFData.SpaceBetnLines = Convert.ToChar(br.ReadByte());
                this.m_FontOFFData.Dummy2 = Convert.ToChar(br.ReadByte());
                this.m_FontOFFData.Dummy3 = Convert.ToChar(br.ReadByte());
            }

            // The OFF encoding is chosen only after the font block because it depends on
            // m_FontOFFData.CharSet, read there. For non-Windows fonts, CharSet keeps whatever
            // value the instance already held.
            int count = Helper.GetFontIndexByFontType( ab.m_byFontType );
            m_OFFEncoding = Helper.GetEncoding( count, eEntityType.E_BITBUTTON, m_FontOFFData.CharSet, isPartLibrary );
			this.m_TextDataStruct.m_strOFFTextData = br.ReadString(this.m_OFFEncoding);
            if (m_bIsWindowsFont)
            {
                this.m_sFontOFFTypeFaceName = br.ReadString(Helper.GetEncodingForFontName(true));
            }

            if (m_bIsWindowsFont)
            {
                //BITMAP FONT INFO struct
                this.m_FontBitmapDataON.BitmapDataSize = br.ReadUInt();
                this.m_FontBitmapDataON.BitmapSizeX = br.ReadShort();
                this.m_FontBitmapDataON.BitmapSizeY = br.ReadShort();
                this.m_FontBitmapDataON.Compression = br.ReadByte();
                this.m_FontBitmapDataON.Colors = br.ReadByte();
                this.m_FontBitmapDataON.Dummy1 = br.ReadByte();
                this.m_FontBitmapDataON.Dummy2 = br.ReadByte();
                for (ulong index = 0; index < this.m_FontBitmapDataON.BitmapDataSize; ++index)
                {
                    br.ReadByte();
                }

                //Set Buttons Width nad height based on the Text size.
                this.m_szONWinFontSize.Width = (int)this.m_FontBitmapDataON.BitmapSizeX;
                this.m_szONWinFontSize.Height = (int)this.m_FontBitmapDataON.BitmapSizeY;

                m_uiBitmapDataSizeON = this.m_FontBitmapDataON.BitmapDataSize;

                this.m_FontONData.Height = (int)br.ReadInt32();
                this.m_FontONData.Width = (int)br.ReadInt32();
                this.m_FontONData.Weight = (int)br.ReadInt32();
                this.m_FontONData.ItalicType = Convert.ToChar(br.ReadByte());
                this.m_FontONData.PitchFamily = Convert.ToChar(br.ReadByte());
                this.m_FontONData.CharSet = Convert.ToChar(br.ReadByte());
                this.m_FontONData.Dummy1 = Convert.ToChar(br.ReadByte());
                this.m_FontONData.CharacterPitch = Convert.ToChar(br.ReadByte());
                this.m_FontONData.SpaceBetnLines = Convert.ToChar(br.ReadByte());
                this.m_FontONData.Dummy2 = Convert.ToChar(br.ReadByte());
                this.m_FontONData.Dummy3 = Convert.ToChar(br.ReadByte());
            }

            // The ON text uses the ON charset but the same font index as the OFF text.
            m_ONEncoding = Helper.GetEncoding( count, eEntityType.E_BITBUTTON, m_FontONData.CharSet, isPartLibrary );
			this.m_TextDataStruct.m_strONTextData = br.ReadString(this.m_ONEncoding);
            if (m_bIsWindowsFont)
            {
                this.m_sFontONTypeFaceName = br.ReadString(Helper.GetEncodingForFontName(true));
            }

                // These four bytes are read as a size, a membrane-switch byte and a dummy byte,
                // as Write sends them.
                this.objTriggerConditionManagerSO.m_TriggerInfo.m_nSizeOfTriggerCondition = br.ReadShort();
                this.objTriggerConditionManagerSO.m_TriggerInfo.m_MembraneSwitch = br.ReadByte();
                this.objTriggerConditionManagerSO.m_TriggerInfo.m_nDummy = br.ReadByte();
                this.objTriggerConditionManagerSO.ReadTriggerData(ref br, "");
                // The visible trigger info and data follow the input trigger data directly,
                // mirroring the end of Write.
                this.objTriggerConditionManagerSO.m_VisibleTriggerInfo.m_nSizeOfTriggerCondition = br.ReadShort();
                this.objTriggerConditionManagerSO.m_VisibleTriggerInfo.m_MembraneSwitch = br.ReadByte();
                this.objTriggerConditionManagerSO.m_VisibleTriggerInfo.m_nDummy = br.ReadByte();
                this.objTriggerConditionManagerSO.ReadVisibleTriggerData(ref br);
		}

		/// <summary>
		/// Copies the colour layers that RepresentationManager reports for a non-picture image into
		/// the ranges. It appends to the existing lists, so calling it twice without clearing them
		/// duplicates entries.
		/// </summary>
		public void SetLayerData(ref PartLabelCDC l_pPartLabelCDC)
		{
            // The cast needs the label to be a PartImageCDC. Picture images have no colour layers,
            // so nothing changes for them.
            if (eImageType.E_PICTURE_IMAGE != ((PartImageCDC)l_pPartLabelCDC).ImageType)
            {
                //変な処理をしているが、WUVSに色指定が行われていればそれが登録されている。存在していないはずであるから、問題にならない
                LayerDataCDC layerData = RepresentationManager.Default.OnGetLayerdata(l_pPartLabelCDC);
                // Both counts come from the reported layer data. Both library IDs take the same
                // reported ID, replacing any IDs SetData assigned just before the call.
                this.aa.m_byOFFLibraryNo = layerData.m_byOffLibraryNo;
                this.aa.m_byONLibraryNo = layerData.m_byOnLibraryNo;
                this.aa.m_nPartsLibraryID_OFF = (short)layerData.m_nPartLibraryID;
                this.aa.m_nPartsLibraryID_ON = (short)layerData.m_nPartLibraryID;

                // The reported arrays must hold at least the reported counts. Each entry is copied
                // through the LAYERDATA_STRUCT copy constructor.
                for (int i = 0; i < layerData.m_byOffLibraryNo; i++)
                {
                    LayerDataCDC.LAYERDATA_STRUCT LayerDataCDCStruct = layerData.m_OffLayerDataArray[i];
                    this.m_arrOffLayerData.Add(new LayerDataCDC.LAYERDATA_STRUCT(LayerDataCDCStruct));
                }
                for (int j = 0; j < layerData.m_byOnLibraryNo; j++)
                {
                    LayerDataCDC.LAYERDATA_STRUCT LayerDataCDCStruct = layerData.m_OnLayerDataArray[j];
                    this.m_arrOnLayerData.Add(new LayerDataCDC.LAYERDATA_STRUCT(LayerDataCDCStruct));
                }
            }
		}

		/// <summary>
		/// Rebuilds the layer colours for the editor unless the OFF library is 3 (picture).
		/// m_byDummy is not copied, and both lists must hold at least the stored counts.
		/// </summary>
		public void GetLayerData(ref PartLabelCDC l_pPartLabelCDC)
		{
            // Only the OFF kind is tested. SetData gives both kinds the same low bits, and only
            // the ON kind carries the blink bit, so the OFF kind is exactly 3 for picture images.
            if (3 != this.aa.m_byLibrary_OFF)
            {
                LayerDataCDC objLayerDataCDC = new LayerDataCDC();
                objLayerDataCDC.m_byOffLibraryNo = this.aa.m_byOFFLibraryNo;
                objLayerDataCDC.m_byOnLibraryNo = this.aa.m_byONLibraryNo;
                // The OFF library ID is passed for both states.
                objLayerDataCDC.m_nPartLibraryID = this.aa.m_nPartsLibraryID_OFF;
                objLayerDataCDC.m_OffLayerDataArray = new List<LayerDataCDC.LAYERDATA_STRUCT>();
                for (int i = 0; i < objLayerDataCDC.m_byOffLibraryNo; i++)
                {
                    LayerDataCDC.LAYERDATA_STRUCT objLayerDataStruct = new LayerDataCDC.LAYERDATA_STRUCT();
                    objLayerDataStruct.m_byBgColor = this.m_arrOffLayerData[i].m_byBgColor;
                    objLayerDataStruct.m_byFgColor = this.m_arrOffLayerData[i].m_byFgColor;
                    objLayerDataStruct.m_byPattern = this.m_arrOffLayerData[i].m_byPattern;
                    objLayerDataCDC.m_OffLayerDataArray.Add(objLayerDataStruct);
                }
                objLayerDataCDC.m_OnLayerDataArray = new List<LayerDataCDC.LAYERDATA_STRUCT>();
                for (int i = 0; i < objLayerDataCDC.m_byOnLibraryNo; i++)
                {
                    LayerDataCDC.LAYERDATA_STRUCT objLayerDataStruct = new LayerDataCDC.LAYERDATA_STRUCT();
                    objLayerDataStruct.m_byBgColor = this.m_arrOnLayerData[i].m_byBgColor;
                    objLayerDataStruct.m_byFgColor = this.m_arrOnLayerData[i].m_byFgColor;
                    objLayerDataStruct.m_byPattern = this.m_arrOnLayerData[i].m_byPattern;
                    objLayerDataCDC.m_OnLayerDataArray.Add(objLayerDataStruct);
                }
                // The rebuilt layers are applied to the label by RepresentationManager rather than
                // returned.
                RepresentationManager.Default.OnSetColorsFromLayerdata(objLayerDataCDC, ref l_pPartLabelCDC);
            }
		}

        /// <summary>
        /// Fills the label from the ranges and returns the layer order. ViewMode is decided before
        /// the image type because kind 1 depends on it. SetFontName runs before the Stroke test
        /// that reads FontName. Layers, labels, Windows-font data and triggers follow.
        /// </summary>
        protected void GetData(ref PartLabelCDC a_lParam, out LayerOrderFrontBack layer)
        {
            PartLabelCDC objPartLabelCDC = a_lParam;

            objPartLabelCDC.PartName = this.m_sPartsName;
            objPartLabelCDC.Comment = this.m_sComment;
            // ptEnd undoes SetData's subtraction: with m_ptLeftTop (100, 40) and Point2 (49, 19),
            // the end is (149, 59).
            objPartLabelCDC.ptStart = new Point(this.m_ptLeftTop.X, this.m_ptLeftTop.Y);
            objPartLabelCDC.ptEnd = new Point(this.m_ptLeftTop.X + this.z.m_nPoint2X, this.m_ptLeftTop.Y + this.z.m_nPoint2Y);

            // The mode bits decode independently: bit 0 is ON delay, bit 6 no touch sound, and bit
            // 2 semi-permanent versus toggle. Bit 2 is decoded for every button, although SetData
            // writes it only for multi-function buttons. For view mode, bit 4 takes priority over
            // the image ID. With bit 4 clear, an OFF library ID of 0 means no image and any other
            // ID means button view.
            if (BitOperations.GetBitAtPosition(this.z.m_byActionOrViewMode, 0))
            {
                objPartLabelCDC.IsONDelay = eCheckState.E_CHECKED;
            }
            else
            {
                objPartLabelCDC.IsONDelay = eCheckState.E_UNCHECKED;
            }

            //Normal, Quiet
            //Local Lampに対応したとき
            if (BitOperations.GetBitAtPosition(this.z.m_byActionOrViewMode, 6))
            {
                objPartLabelCDC.NoTouchSound = eCheckState.E_CHECKED;
            }
            else
            {
                objPartLabelCDC.NoTouchSound = eCheckState.E_UNCHECKED;
            }
            //Multi, Toggle, Semi-permanent
            if (BitOperations.GetBitAtPosition(this.z.m_byActionOrViewMode, 2))
            {
                objPartLabelCDC.ActionModeForMultiFunction = eActionMode.Semi_Permanent;
            }
            else
            {
                objPartLabelCDC.ActionModeForMultiFunction = eActionMode.E_TOGGLE;
            }

            //VIEWMODEの設定を行っている場合
            if (BitOperations.GetBitAtPosition(this.z.m_byActionOrViewMode, 4))
            {
                objPartLabelCDC.ViewMode = eViewMode.E_DEVICE;
            }
            //ビュー機能
            else if (this.aa.m_nPartsLibraryID_OFF == 0)
            {
                objPartLabelCDC.ViewMode = eViewMode.E_NOIMAGE;
            }
            else
            {
                objPartLabelCDC.ViewMode = eViewMode.E_BUTTON;
            }

            //Blink
            if (BitOperations.GetBitAtPosition(this.aa.m_byLibrary_ON, 7))
            {
                objPartLabelCDC.IsBlink = eCheckState.E_CHECKED;
            }
            else
            {
                objPartLabelCDC.IsBlink = eCheckState.E_UNCHECKED;
            }

            {
                //Shape----new(0,1),user(no attribute),esvs(3),wuvs(1)
                byte byTemp = 0;
                // Only the low two bits of the ON kind pick the image type, so the blink bit does
                // not interfere: 0x81 gives 1 and 0x83 gives 3. Values 0 and 2 match no case and
                // leave ImageType and the image IDs unchanged.
                BitOperations.SetBitAtPosition(ref byTemp, 0, BitOperations.GetBitAtPosition(this.aa.m_byLibrary_ON, 0));
                BitOperations.SetBitAtPosition(ref byTemp, 1, BitOperations.GetBitAtPosition(this.aa.m_byLibrary_ON, 1));
                switch (byTemp)
                {
                    case 1:
                        if (objPartLabelCDC.ViewMode == eViewMode.E_NOIMAGE)
                        {
                            objPartLabelCDC.ImageType = eImageType.E_NO_IMAGE;
                        }
                        else
                        {
                            objPartLabelCDC.ImageType = eImageType.UserCreated;
                        }
                        objPartLabelCDC.OFFImageID = (ushort)this.aa.m_nPartsLibraryID_OFF;
                        objPartLabelCDC.ONImageID = (ushort)this.aa.m_nPartsLibraryID_ON;
                        break;

                    case 3:
                        objPartLabelCDC.ImageType = eImageType.E_PICTURE_IMAGE;
                        if (false == this.IsPartLibrary)
                        {
                            // Outside a part library, picture IDs are remapped in place.
                            // This changes the stored range fields, so a later Write sends the
                            // remapped IDs.
                            PictureManager.PictureManager.Default.ChangePictureID(ref this.aa.m_nPartsLibraryID_OFF);
                            PictureManager.PictureManager.Default.ChangePictureID(ref this.aa.m_nPartsLibraryID_ON);
                        }
                        objPartLabelCDC.OFFImageID = (ushort)this.aa.m_nPartsLibraryID_OFF;
                        objPartLabelCDC.ONImageID = (ushort)this.aa.m_nPartsLibraryID_ON;
                        break;
                }
            }


            // Set-by-state is converted back through GetCheckState. On the next line, layer flag 1
            // maps to the back layer and every other value to the front.
            objPartLabelCDC.SetByState = this.GetCheckState(this.z.m_bySetByState);
            //パートのレイヤー情報
            layer = this.z.layerFlg == 1 ? LayerOrderFrontBack.BACK_LAYER : LayerOrderFrontBack.FRONT_LAYER;
           
            RegisteredDeviceCDC deviceCDC = new RegisteredDeviceCDC();
            deviceCDC.Address = (ulong)this.m_ReferenceDeviceStruct.Address;
            deviceCDC.Bit = (short)this.m_ReferenceDeviceStruct.Bit;
            deviceCDC.DeviceID = this.m_ReferenceDeviceStruct.DeviceID;
            deviceCDC.PortNo = this.m_ReferenceDeviceStruct.PortNo;
            // The label's device string is built from the stored device struct with the "BIT_R_RW"
            // argument.
            objPartLabelCDC.SReferenceOrTriggerDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(this.m_ReferenceDeviceStruct, "BIT_R_RW");

            // The colour bytes are palette indexes, turned back into RGB through the configuration
            // data.
            objPartLabelCDC.OFFLabelColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal( ab.m_byOFFTextColor );
            objPartLabelCDC.ONLabelColor = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal( ab.m_byONTextColor );

            objPartLabelCDC.FontType = ab.m_byFontType;
            objPartLabelCDC.FontSizeIndex = Convert.ToInt32(ab.m_byFontSize);

            // FontIndex is derived from the font type, and SetFontName turns it into the name that
            // the branches below test.
            objPartLabelCDC.FontIndex = Helper.GetFontIndexByFontType( ab.m_byFontType );
            SetFontName( objPartLabelCDC );

            objPartLabelCDC.TextStyle = this.GetFontStyle(ab.m_byFontStyle);
                       
            // Outline fonts restore their size and line spacing. Stroke takes its size index from
            // the width magnification byte, where SetData put it. Other fonts convert both
            // magnification bytes.
            if (Helper.IsOutLineFont(objPartLabelCDC.FontType))
            {
                objPartLabelCDC.OutlineFontSize = this.m_byOTFontSize;
                objPartLabelCDC.LineSpacing = (int)ab.lineSpace;
            }
            else if (objPartLabelCDC.FontName == "Stroke")
            {
                objPartLabelCDC.FontSizeIndex = this.ab.m_byWidthMagnify;
            }
            else
            {
                objPartLabelCDC.HeightMagnification = this.GetMagnification(ab.m_byHeightMagnify);
                objPartLabelCDC.WidthMagnification = this.GetMagnification(ab.m_byWidthMagnify);
            }

            objPartLabelCDC.DisplaySecurity = Helper.GetSecurityGroup( this.ab.passwordDisplay, (ushort)0xFFFF );
            objPartLabelCDC.InputSecurity = Helper.GetSecurityGroup( this.ab.passwordInput, (ushort)0xFFFF );

            this.SetTextAlignment(ref objPartLabelCDC, ab.m_byAlignText);

            objPartLabelCDC.UseTextBrowser = (eCheckState)(int)ab.m_bySwitchLanguage;
            objPartLabelCDC.TimeSec = ab.m_uiTimeSec;

            objPartLabelCDC.ONTextID = (ulong)ab.m_nONTextID;
            objPartLabelCDC.OFFTextID = (ulong)ab.m_nOFFTextID;

            // a_lParam and objPartLabelCDC refer to the same label, so the layer colours land on
            // the object being filled.
            this.GetLayerData(ref a_lParam);
			
            objPartLabelCDC.OFFLabel = this.m_TextDataStruct.m_strOFFTextData;
            objPartLabelCDC.ONLabel = this.m_TextDataStruct.m_strONTextData;

            // The stored font objects are handed over by reference, so later edits through the
            // label change this instance's objects too.
            objPartLabelCDC.WinFontOFFCDC = this.m_WinFontOFFCDC;
            objPartLabelCDC.WinFontONCDC = this.m_WinFontONCDC;

            // For Windows fonts the face names are applied, and each label's bitmap size comes
            // from the sizes Read stored.
            if (objPartLabelCDC.FontIndex == MultiStateLampConstants.FONT_INDEX_WINDOWS)
            {
                this.GetWindowsFontDataForONOFFText(objPartLabelCDC,
                    this.m_sFontOFFTypeFaceName, this.m_sFontONTypeFaceName);

                objPartLabelCDC.WinFontOFFCDC.BmpSize = this.m_szOFFWinFontSize;
                objPartLabelCDC.WinFontONCDC.BmpSize = this.m_szONWinFontSize;
            }
            objPartLabelCDC.IsWindowsFont = this.m_bIsWindowsFont;
            // WindowsFont takes the larger width and the larger height of the two bitmaps
            // separately: OFF 80x16 and ON 96x14 give 96x16. Both stay 0 unless Read has filled
            // the sizes.
            int nMaxWidth = this.m_szOFFWinFontSize.Width > this.m_szONWinFontSize.Width ?
                this.m_szOFFWinFontSize.Width : this.m_szONWinFontSize.Width;
            int nMaxHeight = this.m_szOFFWinFontSize.Height > this.m_szONWinFontSize.Height ?
                this.m_szOFFWinFontSize.Height : this.m_szONWinFontSize.Height;
            a_lParam.WindowsFont = new Size(nMaxWidth, nMaxHeight);

            // Triggers go into the label's TriggerConditionCDC, which requires the label to be
            // castable to PartDataCDC.
            this.objTriggerConditionManagerSO.GetInputTriggerData(((PartDataCDC)a_lParam).TriggerConditionCDC, "");
            this.objTriggerConditionManagerSO.GetVisibleTriggerData(((PartDataCDC)a_lParam).TriggerConditionCDC);
        }

        /// <summary>
        /// Maps a font index constant to the display name that SetData's font-size switch and
        /// GetEncoding switch on. An index matching no case leaves FontName unchanged.
        /// </summary>
        private void SetFontName( PartLabelCDC l_pPartLabelCDC )
        {
            switch (l_pPartLabelCDC.FontIndex)
            {
                case MultiStateLampConstants.FONT_INDEX_EURPOEAN:
                    l_pPartLabelCDC.FontName = "Western";
                    break;

                case MultiStateLampConstants.FONT_INDEX_JAPANESE:
                    l_pPartLabelCDC.FontName = "Japanese";
                    break;

                case MultiStateLampConstants.FONT_INDEX_CHINESE:
                    l_pPartLabelCDC.FontName = "Simplified Chinese";
                    break;

                case MultiStateLampConstants.FONT_INDEX_TAINWANESE:
                    l_pPartLabelCDC.FontName = "Traditional Chinese";
                    break;

                case MultiStateLampConstants.FONT_INDEX_KOREAN:
                    l_pPartLabelCDC.FontName = "Hangul";
                    break;

                case MultiStateLampConstants.FONT_INDEX_CENTRAL_EUROPEAN:
                    l_pPartLabelCDC.FontName = "Central European";
                    break;

                case MultiStateLampConstants.FONT_INDEX_BALTIC:
                    l_pPartLabelCDC.FontName = "Baltic";
                    break;

                case MultiStateLampConstants.FONT_INDEX_CYRILLIC:
                    l_pPartLabelCDC.FontName = "Cyrillic";
                    break;

                case MultiStateLampConstants.FONT_INDEX_WINDOWS:
                    l_pPartLabelCDC.FontName = "Windows";
                    break;

                case MultiStateLampConstants.FONT_INDEX_STROKE:
                    l_pPartLabelCDC.FontName = "Stroke";
                    break;
            }
        }

        /// <summary>
        /// Fills the ranges from the label in this order: part number or multi-function name,
        /// geometry and mode bits, device, image kind and layers, colours, font type and size. Then
        /// come alignment, labels and encodings, optional Windows-font bitmaps, text pointers and
        /// triggers. The header size is computed last, from the stored name and comment. The
        /// encodings are set before the byte counts that depend on them.
        /// </summary>
        protected void SetData(ref PartLabelCDC a_lParam, LayerOrderFrontBack layer)
        {
            PartLabelCDC objPartLabelCDC = a_lParam;

            // Ordinary button types take the next value of the shared
            // ScreenCountManager.ButtonCounter. The increment happens before use, so every call
            // consumes a number, and calling SetData twice on one part gives it a new number.
            // Multi-function buttons keep their part number and store the name in
            // m_sPartsNameForPartsData2. Other entity types change neither.
            switch (objPartLabelCDC.EntityType)
            {
                case eEntityType.ENTITY_PARTSOBJ_PDBUTTON:
                case eEntityType.ENTITY_PARTSOBJ_CENTERLINE:
                case eEntityType.ENTITY_PARTSOBJ_CENTERVERTICALLY:
                case eEntityType.ENTITY_PARTSOBJ_PDMENUBUTTON:
                case eEntityType.ENTITY_PARTSOBJ_PDKEYBUTTON:
                case eEntityType.nENTITY_PARTSOBJ_PDPASSWORD:
                    this.m_sPartsNameForPartsData2 = string.Empty;
                    this.m_HeaderRangeStruct.m_nPartNo = (short)(++ScreenCountManager.ButtonCounter);
                    break;

                case eEntityType.ENTITY_PARTSOBJ_PDMULTIFUNCTIONBUTTON:
                    this.m_sPartsNameForPartsData2 = objPartLabelCDC.PartName;// Text2
                    // Only the multi-function type writes bit 2; any other action mode leaves the
                    // bit as it was.
                    switch (objPartLabelCDC.ActionModeForMultiFunction)
                    {
                        case eActionMode.E_TOGGLE:
                            BitOperations.SetBitAtPosition(ref this.z.m_byActionOrViewMode, 2, false);
                            break;
                        case eActionMode.Semi_Permanent:
                            BitOperations.SetBitAtPosition(ref this.z.m_byActionOrViewMode, 2, true);
                            break;
                    }
                    break;
            }

            this.m_sPartsName = objPartLabelCDC.PartName;
            this.m_sComment = objPartLabelCDC.Comment;
            this.m_ptLeftTop = objPartLabelCDC.ptStart;
            //位置情報
            this.z.m_nPoint1X = 0;
            // Corner points are stored relative to m_ptLeftTop: Point1 is fixed at (0,0) and
            // Point2 holds the extent, as GetData expects.
            this.z.m_nPoint1Y = 0;
            this.z.m_nPoint2X = (short)(objPartLabelCDC.ptEnd.X - objPartLabelCDC.ptStart.X);
            this.z.m_nPoint2Y = (short)(objPartLabelCDC.ptEnd.Y - objPartLabelCDC.ptStart.Y);

            if (objPartLabelCDC.IsONDelay == eCheckState.E_CHECKED)
            {
                BitOperations.SetBitAtPosition(ref this.z.m_byActionOrViewMode, 0, true);
            }
            else
            {
                BitOperations.SetBitAtPosition(ref this.z.m_byActionOrViewMode, 0, false);
            }

            //Normal, Quiet
            //Local Lampに対応したとき
            if (objPartLabelCDC.NoTouchSound == eCheckState.E_CHECKED)
            {
                BitOperations.SetBitAtPosition(ref this.z.m_byActionOrViewMode, 6, true);
            }
            else
            {
                BitOperations.SetBitAtPosition(ref this.z.m_byActionOrViewMode, 6, false);
            }

            //VIEWMODEの設定を行っている場合
            switch (objPartLabelCDC.ViewMode)
            {
                // View modes other than these three leave bit 4 unchanged.
                case eViewMode.E_BUTTON:
                case eViewMode.E_NOIMAGE:
                    BitOperations.SetBitAtPosition(ref this.z.m_byActionOrViewMode, 4, false);
                    break;
                case eViewMode.E_DEVICE:
                    BitOperations.SetBitAtPosition(ref this.z.m_byActionOrViewMode, 4, true);
                    break;
            }
            this.z.m_bySetByState = this.GetCheckState(objPartLabelCDC.SetByState);
            //パートのレイヤー情報
            this.z.layerFlg = layer == LayerOrderFrontBack.BACK_LAYER ? (byte)1 : (byte)0;

            SerializationManager.Default.GetDeviceInfo(objPartLabelCDC.SReferenceOrTriggerDevice, ref this.m_ReferenceDeviceStruct);

            // Width and height are inclusive pixel counts: start 10 and end 59 give 50, while
            // z.m_nPoint2X holds 49.
            this.aa.m_nWidth = (short)(objPartLabelCDC.ptEnd.X - objPartLabelCDC.ptStart.X + 1);
            this.aa.m_nHeight = (short)(objPartLabelCDC.ptEnd.Y - objPartLabelCDC.ptStart.Y + 1);

            switch (objPartLabelCDC.ImageType)
            {
                // E_NO_IMAGE keeps the library kind at 1 and keeps the earlier image IDs. GetData
                // tells it apart from UserCreated only by ViewMode E_NOIMAGE.
                case eImageType.E_NO_IMAGE:
                     aa.m_byLibrary_OFF = 0x01;
                     aa.m_byLibrary_ON = 0x01;
                    break;

                // SetLayerData then replaces the layer counts and both library IDs just assigned
                // with the values that RepresentationManager reports.
                case eImageType.UserCreated:
                    this.aa.m_byLibrary_OFF = 0x01;
                    this.aa.m_byLibrary_ON = 0x01;
                    this.aa.m_nPartsLibraryID_OFF = (Int16)objPartLabelCDC.OFFImageID;
                    this.aa.m_nPartsLibraryID_ON = (Int16)objPartLabelCDC.ONImageID;
                    this.SetLayerData(ref a_lParam);
                    break;

                // Picture images leave the layer counts and lists at their earlier values, and
                // Write emits records for whatever counts remain.
                case eImageType.E_PICTURE_IMAGE:
                    this.aa.m_byLibrary_OFF = 0x03;
                    this.aa.m_byLibrary_ON = 0x03;
                    this.aa.m_nPartsLibraryID_OFF = (Int16)objPartLabelCDC.OFFImageID;
                    this.aa.m_nPartsLibraryID_ON = (Int16)objPartLabelCDC.ONImageID;
                    break;
            }

            // Blink is applied after the image switch because that switch assigns the whole ON
            // kind byte; kind 3 with blink becomes 0x83.
            if (objPartLabelCDC.IsBlink == eCheckState.E_CHECKED)
            {
                BitOperations.SetBitAtPosition(ref this.aa.m_byLibrary_ON, 7, true);
            }
            else
            {
                BitOperations.SetBitAtPosition(ref this.aa.m_byLibrary_ON, 7, false);
            }

            byte oi;
            
            // Label colours are converted to the palette byte that the stored format uses.
            oi = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(objPartLabelCDC.OFFLabelColor);

            this.ab.m_byOFFTextColor = oi;
            oi = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(objPartLabelCDC.ONLabelColor);
            
            this.ab.m_byONTextColor = oi;

            // With the text browser on, the font type becomes 0x32 for outline fonts and 0x02
            // otherwise. A UseTextBrowser value that is neither checked nor unchecked leaves the
            // font type as it was.
            if (objPartLabelCDC.UseTextBrowser == eCheckState.E_UNCHECKED)
            {
                this.ab.m_byFontType = objPartLabelCDC.FontType;
            }
            else if (objPartLabelCDC.UseTextBrowser == eCheckState.E_CHECKED)
            {
                this.ab.m_byFontType = Helper.IsOutLineFont(objPartLabelCDC.FontType) ? (byte)0x32 : (byte)0x02;
            }

            // Which magnification bytes are written depends on the font kind. Outline fonts leave
            // them alone because Write stores the outline size in their place.
            if (objPartLabelCDC.IsWindowsFont) //Windows Font
            {
                this.ab.m_byHeightMagnify = 0xff;
                this.ab.m_byWidthMagnify = 0xff;
            }
            else if (Helper.IsOutLineFont(ab.m_byFontType))
            {
                m_byOTFontSize = (short)objPartLabelCDC.OutlineFontSize;
                ab.lineSpace = (sbyte)objPartLabelCDC.LineSpacing;
            }
            else if (objPartLabelCDC.FontName == "Stroke")
            {
                this.ab.m_byHeightMagnify = 0x00;
                this.ab.m_byWidthMagnify = (byte)objPartLabelCDC.FontSizeIndex;
            }
            else
            {
                this.ab.m_byHeightMagnify = this.GetMagnification(objPartLabelCDC.HeightMagnification);
                this.ab.m_byWidthMagnify = this.GetMagnification(objPartLabelCDC.WidthMagnification);

                //    標準×標準        H/W magnification is both 0
                //    標準×1.5倍以上    H magnification is 0, W magnification is not 0.
                //    1.5倍以上×標準    H magnification is not 0, W magnification is 0.
                //    1.5倍以上×1.5倍以上    H/W magnification is not 0.

                float[] f = new float[2];

                // f[1] holds height and f[0] width. A standard axis gets 0.5f, which the byte
                // casts below truncate to 0, so the stored byte is 0 for standard and the mapped
                // value otherwise. For example, standard height with width byte 2 stores 0 and 2.
                if (eMagnification.Standard == objPartLabelCDC.HeightMagnification
                    && eMagnification.Standard == objPartLabelCDC.WidthMagnification)
                {
                    f[1] = 0.5f;
                    f[0] = 0.5f;
                }
                else if (eMagnification.Standard == objPartLabelCDC.HeightMagnification
                    && eMagnification.Standard != objPartLabelCDC.WidthMagnification)
                {
                    f[1] = 0.5f;
                    f[0] = this.ab.m_byWidthMagnify;
                }
                else if (eMagnification.Standard != objPartLabelCDC.HeightMagnification
                    && eMagnification.Standard == objPartLabelCDC.WidthMagnification)
                {
                    f[1] = this.ab.m_byHeightMagnify;
                    f[0] = 0.5f;
                }
                else
                {
                    f[1] = this.ab.m_byHeightMagnify;
                    f[0] = this.ab.m_byWidthMagnify;
                }

                this.ab.m_byHeightMagnify = (byte)f[1];
                this.ab.m_byWidthMagnify = (byte)f[0];
            }

            // The alignment bits are computed here and decoded by SetTextAlignment in GetData.
            this.ab.m_byAlignText = this.GetTextAlignment(ref objPartLabelCDC);
			
            // E_NOIMAGE always stores the language switch as 0, whatever the text-browser setting.
            if (objPartLabelCDC.ViewMode == eViewMode.E_NOIMAGE)
            {
                this.ab.m_bySwitchLanguage = (byte)0;
            }
            else
            {
                this.ab.m_bySwitchLanguage = (byte)(int)objPartLabelCDC.UseTextBrowser;
            }

            this.ab.m_uiTimeSec = objPartLabelCDC.TimeSec;

            this.ab.m_nONTextID = (short)objPartLabelCDC.ONTextID;
			this.ab.m_nOFFTextID = (short)objPartLabelCDC.OFFTextID;

            string strOffLabel;
            string strOnLabel;

            // With the language switch on, both stored labels are empty. Otherwise the ON label is
            // stored only when set-by-state is checked; if it is not, the OFF label fills both
            // slots, so a pair ("Run", "Stop") becomes ("Run", "Run").
            if ((int)eCheckState.E_CHECKED == ab.m_bySwitchLanguage)//If switch, then string is empty.
            {
                strOffLabel = String.Empty;
                strOnLabel = String.Empty;
            }
            else
            {
                strOffLabel = objPartLabelCDC.OFFLabel;
                strOnLabel = objPartLabelCDC.SetByState == eCheckState.E_CHECKED ? objPartLabelCDC.ONLabel : objPartLabelCDC.OFFLabel;
            }

            // Security groups are converted with 0 as the second argument, where GetData passes
            // 0xFFFF.
            this.ab.passwordDisplay = (ushort)Helper.GetSecurityGroup(objPartLabelCDC.DisplaySecurity, (ushort)0);
            this.ab.passwordInput = (ushort)Helper.GetSecurityGroup(objPartLabelCDC.InputSecurity, (ushort)0);
                       
            // The Windows-font flag is taken from the label here, before the size switch and the
            // byte counts below use it.
            m_bIsWindowsFont = ((PartDataCDC)objPartLabelCDC).IsWindowsFont;
            // Font size is 2 whenever the text browser is on. Otherwise it is 1 for the Japanese,
            // Chinese and Hangul fonts, 2 for the other named bitmap fonts and Stroke, and 10 for
            // Windows, which also copies the Windows font data. An unlisted name keeps the
            // previous size.
            if (((PartDataCDC)objPartLabelCDC).UseTextBrowser == eCheckState.E_CHECKED)
            {
                this.ab.m_byFontSize = 2;
            }
            else
            {
                switch (((PartDataCDC)objPartLabelCDC).FontName)
                {
                    case "Japanese":
                    case "Simplified Chinese":
                    case "Traditional Chinese":
                    case "Hangul":
                        this.ab.m_byFontSize = 1;
                        break;
                    case "Cyrillic":
                    case "Baltic":
                    case "Stroke":
                    case "Western":
                    case "Central European":
                        this.ab.m_byFontSize = 2;
                        break;
                    case "Windows":
                        this.ab.m_byFontSize = 10;

                        this.SetWindowsFontDataForONOFFText(objPartLabelCDC);
                    break;
            
                }
            }

            // Encodings come from the font name, with each Windows font's CodePage passed as the
            // charset argument. They must be set before the byte counts below.
            this.m_OFFEncoding = this.GetEncoding(((PartDataCDC)objPartLabelCDC).FontName, ((PartDataCDC)objPartLabelCDC).WinFontOFFCDC.CodePage );
            this.m_ONEncoding = this.GetEncoding(((PartDataCDC)objPartLabelCDC).FontName, ((PartDataCDC)objPartLabelCDC).WinFontONCDC.CodePage);

            // The text position is computed from the OFF label only and needs z's points, set
            // above.
            this.SetTextPointExceptWindowsFont( objPartLabelCDC, strOffLabel );

            this.ab.m_byFontStyle = this.GetFontStyle(objPartLabelCDC.TextStyle);
            
            this.m_TextDataStruct.m_strOFFTextData = strOffLabel;
            this.m_TextDataStruct.m_strONTextData = strOnLabel;

            this.m_WinFontOFFCDC = objPartLabelCDC.WinFontOFFCDC;
            this.m_WinFontONCDC = objPartLabelCDC.WinFontONCDC;
            // dmy pads each label to a four-byte boundary with at least one spare byte. For
            // example, 5 bytes give dmy 2, for a total of 5 + 2 + 1 = 8; 8 bytes give dmy 3, for a
            // total of 12.
            int off_cnt = this.m_OFFEncoding.GetByteCount(this.m_TextDataStruct.m_strOFFTextData);
            int dmy1 = 3 - (off_cnt % 4);
            int on_cnt = this.m_ONEncoding.GetByteCount(this.m_TextDataStruct.m_strONTextData);
            int dmy2 = 3 - (on_cnt % 4);

            int unOffFontSize = 0;
            int unOnFontSize = 0;

            // For Windows fonts each label is rendered to bitmap data with a copy of its font, and
            // the bitmap size is pushed back into the label's font object.
            if (this.m_bIsWindowsFont)
            {
                this.m_sFontOFFTypeFaceName = Helper.GetEnglishFontName(this.m_WinFontOFFCDC.FaceName);
                BitmapDataCreator bitmapDataCreator = new BitmapDataCreator(
                    new TextCDC(objPartLabelCDC) { WinFontCDC = new WindowsFontCDC(objPartLabelCDC.WinFontOFFCDC), Text = objPartLabelCDC.OFFLabel });
                this.pBmpDataOFF = bitmapDataCreator.GenerateBitmapDataArray(this.IsPartLibrary);

                this.m_FontBitmapDataOFF.BitmapDataSize = bitmapDataCreator.BitmapDataSize;
                this.m_FontBitmapDataOFF.BitmapSizeX = bitmapDataCreator.BitmapSizeX;
                this.m_FontBitmapDataOFF.BitmapSizeY = bitmapDataCreator.BitmapSizeY;
                //---Setting window font for the outter

                objPartLabelCDC.WinFontOFFCDC.BmpSize = new Size((int)bitmapDataCreator.BitmapSizeX, (int)bitmapDataCreator.BitmapSizeY);
                //Set the offset to begin the next text.
                int stringSize = Helper.GetEncodingForFontName(true).GetByteCount(this.m_sFontOFFTypeFaceName);
                // Rounds the face-name length up to a multiple of four, adding a full four when it
                // is already aligned: 7 gives 8 and 8 gives 12.
                int dmy4 = stringSize + (4 - stringSize % 4);
                this.m_uiBitmapDataSizeOFF = (uint)this.pBmpDataOFF.Length;
                // Size in bytes of the OFF Windows-font block: bitmap header, bitmap bytes, font
                // metrics and padded face name.
                unOffFontSize =
                    Marshal.SizeOf(this.m_FontBitmapDataOFF)
                    + this.pBmpDataOFF.Length
                    + Marshal.SizeOf(this.m_FontOFFData)
                    + dmy4;
                this.ab.m_nTextDataPointerOFF = (short)unOffFontSize;
                //
                this.m_sFontONTypeFaceName = Helper.GetEnglishFontName(this.m_WinFontONCDC.FaceName);
                bitmapDataCreator = new BitmapDataCreator(
                    new TextCDC(objPartLabelCDC) { WinFontCDC = new WindowsFontCDC(objPartLabelCDC.WinFontONCDC), Text = objPartLabelCDC.ONLabel });
                this.pBmpDataON = bitmapDataCreator.GenerateBitmapDataArray( this.IsPartLibrary );

                this.m_FontBitmapDataON.BitmapDataSize = bitmapDataCreator.BitmapDataSize;
                this.m_FontBitmapDataON.BitmapSizeX = bitmapDataCreator.BitmapSizeX;
                this.m_FontBitmapDataON.BitmapSizeY = bitmapDataCreator.BitmapSizeY;
                //---Setting window font for the outter

                objPartLabelCDC.WinFontONCDC.BmpSize = new Size((int)bitmapDataCreator.BitmapSizeX, (int)bitmapDataCreator.BitmapSizeY);

                //Set the offset to begin the next text.
                stringSize = Helper.GetEncodingForFontName(true).GetByteCount(this.m_sFontONTypeFaceName);
                int dmy5 = stringSize + (4 - stringSize % 4);
                unOnFontSize =
                    Marshal.SizeOf(this.m_FontBitmapDataOFF)
				    + this.pBmpDataON.Length
                    + Marshal.SizeOf(this.m_FontOFFData)
                    + dmy5;
                //
                this.m_uiBitmapDataSizeON = (uint)this.pBmpDataON.Length;

                this.ab.m_nTextDataPointerON = (short)unOnFontSize;

                // Runs after SetTextPointExceptWindowsFont and replaces its start points, using
                // the OFF bitmap dimensions.
                this.SetTextStartPointXYForWinFont(objPartLabelCDC);
            }
            else
            {
                // Non-Windows fonts get empty bitmap sizes on both of the label's font objects.
                objPartLabelCDC.WinFontOFFCDC.BmpSize = new Size();
                objPartLabelCDC.WinFontONCDC.BmpSize = new Size();

            }

			// Final pointers in four-byte units, covering the padded text plus any Windows-font
			// block. A 5-byte OFF label with no font block gives (5 + 2 + 0 + 1) / 4 = 2.
			this.ab.m_nTextDataPointerOFF = (short)((off_cnt + dmy1 + unOffFontSize + 1) / 4);
			this.ab.m_nTextDataPointerON = (short)((on_cnt + dmy2 + unOnFontSize + 1) / 4);

            //objTriggerConditionManagerSO
            this.objTriggerConditionManagerSO.SetInputTriggerData(((PartDataCDC)a_lParam).TriggerConditionCDC, "");
            // Trigger conditions are copied from the label after all ranges are set.
            this.objTriggerConditionManagerSO.SetVisibleTriggerData(((PartDataCDC)a_lParam).TriggerConditionCDC);

			//Size計算
			int len3 = Helper.GetByteCount(this.m_sPartsName, null);
			int dmy30 = 3 - len3 % 4;
			int len4 = Helper.GetByteCount(this.m_sComment, null);
			int dmy31 = 3 - len4 % 4;
			
			// Header size is the 8-byte header plus the padded name and comment. A 6-byte name
			// (dmy 1) and an empty comment (dmy 3) give 8 + 8 + 4 = 20. The byte cast wraps totals
			// above 255.
			this.m_HeaderRangeStruct.m_byHeaderSize =
				(byte)(Marshal.SizeOf(this.m_HeaderRangeStruct)
				+ len3 + dmy30 + 1
				+ len4 + dmy31 + 1);
        }

        /// <summary>
        /// Measures the OFF label for the current font and writes the resulting X and Y start
        /// points into ab. The size stays 0 when the label reports no need to measure, and when the
        /// font is not a bitmap font and IsWindowsFont is set.
        /// </summary>
        private void SetTextPointExceptWindowsFont(PartLabelCDC partLabelCDC, string offLabel)
        {
            int nTextXSize = 0;
            int nTextYSize = 0;
            Size szTextSize = new Size();
            // The index from Helper.GetCorrectFontIndex, not FontIndex itself, chooses the
            // measuring path.
            int fontIndex = Helper.GetCorrectFontIndex(partLabelCDC.FontIndex, partLabelCDC);

            float f_HeightMagnification = 0;
            float f_WidthMagnification = 0;
            Helper.GetMagnification(ref f_HeightMagnification, ref f_WidthMagnification, partLabelCDC);
           
            if (((IMultiStateTextSizeCalculation)partLabelCDC).IsNeedCalculateTextSize())
            {
                if (partLabelCDC.UseTextBrowser == eCheckState.E_UNCHECKED)
                {
                    if (Helper.isBitMapFont(fontIndex))
                    {
                        DrawBitmapFontStruct objDrawBitmapFontStruct =
                            new DrawBitmapFontStruct
                            {
                                textToBeDrawn = offLabel,
                                fontIndex = fontIndex,
                                fontInfo = PartDataCDC.FontInfo,
                                xMagnification = f_HeightMagnification,
                                yMagnification = f_WidthMagnification,
                                textStyle = partLabelCDC.TextStyle,
                                textColor = Color.Black,
                                backgroundColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr,
                                shadowColor = ConfigurationDataBase.Default.OItypeData.GetColorNone().RGBClr,
                            };

                        // Outline fonts are measured with their point size and line spacing. The
                        // text is first turned vertical when vertical writing is checked.
                        if (Helper.IsOutLineFont(partLabelCDC.FontType))
                        {
                            if (partLabelCDC.VerticalWriting == eCheckState.E_CHECKED)
                            {
                                objDrawBitmapFontStruct.textToBeDrawn = Helper.ConvertStringToVertical(objDrawBitmapFontStruct.textToBeDrawn);
                            }
                            szTextSize = WNV4OutlineFont.GetOutlineTextSize(
                                objDrawBitmapFontStruct.textToBeDrawn,
                                partLabelCDC.OutlineFontSize,
                                objDrawBitmapFontStruct.fontIndex,
                                partLabelCDC.VerticalWriting == eCheckState.E_CHECKED,
                                false,
                                partLabelCDC.LineSpacing);
                        }
                        else
                        {
                            szTextSize = ((IGetTextSize)partLabelCDC).GetBitmapTextSize(objDrawBitmapFontStruct);
                        }

                        nTextXSize = szTextSize.Width;
                        nTextYSize = szTextSize.Height;
                    }
                    else if (!partLabelCDC.IsWindowsFont)
                    {
                        szTextSize = ((IGetTextSize)partLabelCDC).GetStrokeTextSize(offLabel);

                        nTextXSize = szTextSize.Width;
                        nTextYSize = szTextSize.Height;
                    }
                }
                else
                {
                    // With the text browser on, the size comes from the text manager for the OFF
                    // text ID rather than from the label string.
                    szTextSize = ((IGetTextSize)partLabelCDC).GetTextMaxSizeByTextManager((int)partLabelCDC.OFFTextID,
                        1.0f, f_HeightMagnification, f_WidthMagnification,
                                                                        partLabelCDC.OutlineFontSize, partLabelCDC.LineSpacing,
                                                                        (List<CHANNEL_INFO_STRUCT>)null, IsPartLibrary );
                    nTextXSize = szTextSize.Width;
                    nTextYSize = szTextSize.Height;
                }
            }

            // The button range is built from z's relative points, so the computed start points are
            // relative to the button's top-left.
            ButtonTextRange objButtonTextRange = new ButtonTextRange
            {
                point1X = this.z.m_nPoint1X,
                point1Y = this.z.m_nPoint1Y,
                point2X = this.z.m_nPoint2X,
                point2Y = this.z.m_nPoint2Y,
            };

            ((ISetTextPoint)this).SetButtonXTextPoint(partLabelCDC, objButtonTextRange, nTextXSize, ref this.ab.m_nTextPointX);
            ((ISetTextPoint)this).SetButtonYTextPoint(partLabelCDC, objButtonTextRange, nTextYSize, ref this.ab.m_nTextPointY);
        }

		/// <summary>
		/// Takes only the display position from the link data.
		/// </summary>
		public override void SetData(PartsLinkData pPartsLinkData)
		{
			this.m_ptLeftTop.X = (int)pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointX;
			this.m_ptLeftTop.Y = (int)pPartsLinkData.m_PartsLinkData1Struct.m_nDisplayPointY;
		}

		/// <summary>
		/// Packs alignment into one byte. Horizontal centre sets bit 0, right sets bit 1, and
		/// character-spaced sets bits 3 and 0. Vertical centre sets bit 4, bottom sets bit 5, and
		/// character-spaced sets bits 7 and 4. Left and top leave their bits clear, so right plus
		/// bottom gives 0x22 and centre plus centre gives 0x11.
		/// </summary>
		public byte GetTextAlignment(ref PartLabelCDC a_rPartLabelCDC)
		{
			byte byTemp = 0;

			switch (a_rPartLabelCDC.TextAlignHorizontal)
			{
				case eTextAlign.E_ALIGN_LEFT:
					BitOperations.SetBitAtPosition(ref byTemp, 0, false);
					break;
				case eTextAlign.E_ALIGN_CENTER:
					BitOperations.SetBitAtPosition(ref byTemp, 0, true);
					break;
				case eTextAlign.E_ALIGN_RIGHT:
					BitOperations.SetBitAtPosition(ref byTemp, 1, true);
					break;
				case eTextAlign.Center_Character_Spaced:
					BitOperations.SetBitAtPosition(ref byTemp, 3, true);
					BitOperations.SetBitAtPosition(ref byTemp, 0, true);
					break;
			}

			switch (a_rPartLabelCDC.TextAlignVertical)
			{
				case eTextAlign.E_ALIGN_TOP:
					BitOperations.SetBitAtPosition(ref byTemp, 4, false);
					break;
				case eTextAlign.E_ALIGN_CENTER:
					BitOperations.SetBitAtPosition(ref byTemp, 4, true);
					break;
				case eTextAlign.E_ALIGN_BOTTOM:
					BitOperations.SetBitAtPosition(ref byTemp, 5, true);
					break;
				case eTextAlign.Character_Spaced:
					BitOperations.SetBitAtPosition(ref byTemp, 7, true);
					BitOperations.SetBitAtPosition(ref byTemp, 4, true);
					break;
			}
			return byTemp;
		}

		/// <summary>
		/// Reverses GetTextAlignment. Bit 0 takes priority over bit 1, and bit 3 counts only
		/// together with bit 0; likewise bit 4 takes priority over bit 5, and bit 7 counts only
		/// with bit 4. 0x09 decodes to Center_Character_Spaced and top; 0x02 alone decodes to
		/// right.
		/// </summary>
		public void SetTextAlignment(ref PartLabelCDC a_rPartLabelCDC, byte a_byAlignText)
		{

			a_rPartLabelCDC.TextAlignHorizontal = eTextAlign.E_ALIGN_LEFT;
			if (BitOperations.GetBitAtPosition(a_byAlignText, 0))
			{
				a_rPartLabelCDC.TextAlignHorizontal = BitOperations.GetBitAtPosition(a_byAlignText, 3) ?
					eTextAlign.Center_Character_Spaced : eTextAlign.E_ALIGN_CENTER;
			}
			else if (BitOperations.GetBitAtPosition(a_byAlignText, 1))
			{
				a_rPartLabelCDC.TextAlignHorizontal = eTextAlign.E_ALIGN_RIGHT;
			}

			//８の位置が１になったとき
			a_rPartLabelCDC.TextAlignVertical = eTextAlign.E_ALIGN_TOP;
			if (BitOperations.GetBitAtPosition(a_byAlignText, 4))
			{
				a_rPartLabelCDC.TextAlignVertical = BitOperations.GetBitAtPosition(a_byAlignText, 7) ?
					eTextAlign.Character_Spaced : eTextAlign.E_ALIGN_CENTER;
				//５の位置が１になったとき
			}
			else if (BitOperations.GetBitAtPosition(a_byAlignText, 5))
			{
				a_rPartLabelCDC.TextAlignVertical = eTextAlign.E_ALIGN_BOTTOM;
			}
		}

		/// <summary>
		/// Returns the record length as the sum of the pieces Write emits. Fixed ranges are counted
		/// by Marshal.SizeOf, plus one layer struct per colour layer, text and names padded to
		/// four-byte multiples, and the Windows-font blocks when the flag is set. It reads the
		/// encodings and bitmap counts, so the result matches Write only after Read or SetData has
		/// set them.
		/// </summary>
		public override uint GetSize()
		{
			int cnt3 = 0;
			int cnt4 = 0;
			int cnt1 = 0;
			if (null != this.m_TextDataStruct.m_strOFFTextData)
			{
				cnt1 = m_OFFEncoding.GetByteCount(m_TextDataStruct.m_strOFFTextData);
			}
			int len1 = 0;
			if (null != this.m_sPartsName)
			{
				len1 = Helper.GetByteCount(m_sPartsName, null);
			}
			int dmy1 = 3 - (len1 % 4);
			int len2 = Helper.GetByteCount(m_sComment, null);
			int dmy2 = 3 - (len2 % 4);
			
			// The Windows-font blocks use the m_uiBitmapDataSize values, which both Read and
			// SetData set, rather than the arrays that only SetData fills.
			if (this.m_bIsWindowsFont)
			{
				int stringSize = Helper.GetEncodingForFontName(true).GetByteCount(this.m_sFontOFFTypeFaceName);
                int dmy4 = stringSize + (4 - stringSize % 4);
                cnt3 = Marshal.SizeOf(new FONT_BITMAPDATA_STRUCT())
                    + (int)this.m_uiBitmapDataSizeOFF
                    + Marshal.SizeOf(new FONT_DATA_STRUCT())
                    + dmy4;
                //
				stringSize = Helper.GetEncodingForFontName(true).GetByteCount(this.m_sFontONTypeFaceName);
                int dmy5 = stringSize + (4 - stringSize % 4);
				cnt4 = Marshal.SizeOf(new FONT_BITMAPDATA_STRUCT())
                    + (int)this.m_uiBitmapDataSizeON
                    + Marshal.SizeOf(new FONT_DATA_STRUCT())
                    + dmy5;
			}

			int cnt2 = 0;
			if (null != this.m_TextDataStruct.m_strONTextData)
			{
				cnt2 = m_ONEncoding.GetByteCount(m_TextDataStruct.m_strONTextData);
			}
			
			// Each label takes cnt + dmy + 1 bytes, a multiple of four; the
			// Marshal.SizeOf((byte)1) and 0x01 terms below supply that one byte.
			int dmy10 = 3 - (cnt1 % 4);
            int dmy11 = 3 - (cnt2 % 4);
            //Wind32の境界で終わる。そのデータ分追加
            LayerDataCDC.LAYERDATA_STRUCT layerDataCDC = new LayerDataCDC.LAYERDATA_STRUCT();

            return (uint)(this.objTriggerConditionManagerSO.GetTriggerObjectSize()
                + this.objTriggerConditionManagerSO.GetVisibleTriggerObjectSize()
                + Marshal.SizeOf(this.m_HeaderRangeStruct) + Marshal.SizeOf(this.z)
                + Marshal.SizeOf(this.m_ReferenceDeviceStruct)
                + Marshal.SizeOf(this.aa) + this.aa.m_byOFFLibraryNo * Marshal.SizeOf(layerDataCDC)
                + this.aa.m_byONLibraryNo * Marshal.SizeOf(layerDataCDC) + Marshal.SizeOf(this.ab)
                + cnt1 + dmy10 + Marshal.SizeOf((byte)1) + cnt3 + cnt2 + dmy11 + 0x01
                + Marshal.SizeOf(this.objTriggerConditionManagerSO.m_TriggerInfo)
                + Marshal.SizeOf(this.objTriggerConditionManagerSO.m_VisibleTriggerInfo)
                + cnt4 + len1 + dmy1 + 0x01 +
                len2 + dmy2 + 0x01);
		}

        /// <summary>
        /// Stores the part name in m_sPartsNameForPartsData2 and recomputes the header size from
        /// whatever name and comment are stored when it is called.
        /// </summary>
        protected void SetDataForMultiFunctionButton(ref PartLabelCDC objPartLabelCDC)
		{
            PartLabelCDC objParam = objPartLabelCDC;
            this.m_sPartsNameForPartsData2 = objParam.PartName;// Text2
            this.m_HeaderRangeStruct.m_byHeaderSize = (byte)(Marshal.SizeOf(this.m_HeaderRangeStruct)
                + Helper.Get4nAlignedTextLength( this.m_sPartsName, null )
                + Helper.Get4nAlignedTextLength( this.m_sComment, null ));
        }

        /// <summary>
        /// Mirrors GetData for multi-function buttons, with these differences: the part name comes
        /// from m_sPartsNameForPartsData2, bit 2 is not decoded into an action mode, no layer order
        /// is returned, and IsWindowsFont is set before the Windows-font block.
        /// </summary>
        protected void GetDataForMultiFunctionButton(ref PartLabelCDC objPartLabelCDC)
        {
            PartLabelCDC objParam = objPartLabelCDC;

            objParam.PartName = this.m_sPartsNameForPartsData2;
            objParam.Comment = this.m_sComment;
            objParam.ptStart = new Point(this.m_ptLeftTop.X, this.m_ptLeftTop.Y);
            objParam.ptEnd = new Point(this.m_ptLeftTop.X + this.z.m_nPoint2X, this.m_ptLeftTop.Y + this.z.m_nPoint2Y);

            if (BitOperations.GetBitAtPosition(this.z.m_byActionOrViewMode, 0))
            {
                objParam.IsONDelay = eCheckState.E_CHECKED;
            }
            else
            {
                objParam.IsONDelay = eCheckState.E_UNCHECKED;
            }

            //Normal, Quiet
            //Local Lampに対応したとき
            if (BitOperations.GetBitAtPosition(this.z.m_byActionOrViewMode, 6))
            {
                objParam.NoTouchSound = eCheckState.E_CHECKED;
            }
            else
            {
                objParam.NoTouchSound = eCheckState.E_UNCHECKED;
            }

            //VIEWMODEの設定を行っている場合
            if (BitOperations.GetBitAtPosition(this.z.m_byActionOrViewMode, 4))
            {
                objParam.ViewMode = eViewMode.E_DEVICE;
            }
            //ビュー機能
            else if (this.aa.m_nPartsLibraryID_OFF == 0)
            {
                objParam.ViewMode = eViewMode.E_NOIMAGE;
            }
            else
            {
                objParam.ViewMode = eViewMode.E_BUTTON;
            }
            
            //Blink
            if (BitOperations.GetBitAtPosition(this.aa.m_byLibrary_ON, 7))
            {
                objParam.IsBlink = eCheckState.E_CHECKED;
            }
            else
            {
                objParam.IsBlink = eCheckState.E_UNCHECKED;
            }

            {
                //Shape----new(0,1),user(no attribute),esvs(3),wuvs(1)
                byte byTemp = 0;
                BitOperations.SetBitAtPosition(ref byTemp, 0, BitOperations.GetBitAtPosition(this.aa.m_byLibrary_ON, 0));
                BitOperations.SetBitAtPosition(ref byTemp, 1, BitOperations.GetBitAtPosition(this.aa.m_byLibrary_ON, 1));
                switch (byTemp)
                {
                    case 1:
                        if (objParam.ViewMode == eViewMode.E_NOIMAGE)
                        {
                            objParam.ImageType = eImageType.E_NO_IMAGE;
                        }
                        else
                        {
                            objParam.ImageType = eImageType.UserCreated;
                        }
                        objParam.OFFImageID = (ushort)this.aa.m_nPartsLibraryID_OFF;
                        objParam.ONImageID = (ushort)this.aa.m_nPartsLibraryID_ON;
                        break;

                    case 3:
                        objParam.ImageType = eImageType.E_PICTURE_IMAGE;
                        if (false == this.IsPartLibrary)
                        {
                            PictureManager.PictureManager.Default.ChangePictureID(ref this.aa.m_nPartsLibraryID_OFF);
                            PictureManager.PictureManager.Default.ChangePictureID(ref this.aa.m_nPartsLibraryID_ON);
                        }
                        objParam.OFFImageID = (ushort)this.aa.m_nPartsLibraryID_OFF;
                        objParam.ONImageID = (ushort)this.aa.m_nPartsLibraryID_ON;
                        break;
                }
            }


            objParam.SetByState = this.GetCheckState(this.z.m_bySetByState);


            RegisteredDeviceCDC deviceCDC = new RegisteredDeviceCDC();
            deviceCDC.Address = (ulong)this.m_ReferenceDeviceStruct.Address;
            deviceCDC.Bit = (short)this.m_ReferenceDeviceStruct.Bit;
            deviceCDC.DeviceID = this.m_ReferenceDeviceStruct.DeviceID;
            deviceCDC.PortNo = this.m_ReferenceDeviceStruct.PortNo;
            objParam.SReferenceOrTriggerDevice = SerializationManager.Default.GetCDCStoreDeviceAddressForDeviceStruct(this.m_ReferenceDeviceStruct, "BIT_R_RW");

            objParam.OFFLabelColor      = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal( ab.m_byOFFTextColor );
            objParam.ONLabelColor       = ConfigurationDataBase.Default.OItypeData.QueryRGBFromByteColorVal( ab.m_byONTextColor );

            objParam.FontType = ab.m_byFontType;
            objParam.FontSizeIndex = Convert.ToInt32(ab.m_byFontSize);

            objParam.FontIndex = Helper.GetFontIndexByFontType( ab.m_byFontType );
            SetFontName( objParam );

            objParam.TextStyle = this.GetFontStyle(ab.m_byFontStyle);

            if (Helper.IsOutLineFont(objParam.FontType))
            {
                objParam.OutlineFontSize = this.m_byOTFontSize;
                objParam.LineSpacing = (int)ab.lineSpace;
            }
            else if (objParam.FontName == "Stroke")
            {
                objParam.FontSizeIndex = this.ab.m_byWidthMagnify;
            }
            else
            {
                objParam.HeightMagnification = this.GetMagnification(ab.m_byHeightMagnify);
                objParam.WidthMagnification = this.GetMagnification(ab.m_byWidthMagnify);
            }

            objParam.DisplaySecurity = Helper.GetSecurityGroup( this.ab.passwordDisplay, (ushort)0xFFFF );
            objParam.InputSecurity = Helper.GetSecurityGroup( this.ab.passwordInput, (ushort)0xFFFF );

            this.SetTextAlignment(ref objParam, ab.m_byAlignText);

            objParam.UseTextBrowser = (eCheckState)(int)ab.m_bySwitchLanguage;
            objParam.TimeSec = ab.m_uiTimeSec;

            objParam.ONTextID = (ulong)ab.m_nONTextID;
            objParam.OFFTextID = (ulong)ab.m_nOFFTextID;

            // The layer colours are rebuilt on the same label object the caller passed.
            this.GetLayerData(ref objPartLabelCDC);
			
            objParam.OFFLabel = this.m_TextDataStruct.m_strOFFTextData;
            objParam.ONLabel = this.m_TextDataStruct.m_strONTextData;
            
            objParam.WinFontOFFCDC = this.m_WinFontOFFCDC;
            objParam.WinFontONCDC = this.m_WinFontONCDC;
            objParam.IsWindowsFont = this.m_bIsWindowsFont;

            if (objParam.FontIndex == MultiStateLampConstants.FONT_INDEX_WINDOWS)
            {
                this.GetWindowsFontDataForONOFFText(objParam, 
                    this.m_sFontOFFTypeFaceName, this.m_sFontONTypeFaceName );

                objParam.WinFontOFFCDC.BmpSize = this.m_szOFFWinFontSize;
                objParam.WinFontONCDC.BmpSize = this.m_szONWinFontSize;
            }
            int nMaxWidth = this.m_szOFFWinFontSize.Width > this.m_szONWinFontSize.Width ?
                this.m_szOFFWinFontSize.Width : this.m_szONWinFontSize.Width;
            int nMaxHeight = this.m_szOFFWinFontSize.Height > this.m_szONWinFontSize.Height ?
                this.m_szOFFWinFontSize.Height : this.m_szONWinFontSize.Height;
            objParam.WindowsFont = new Size( nMaxWidth, nMaxHeight );

            this.objTriggerConditionManagerSO.GetInputTriggerData(((PartDataCDC)objPartLabelCDC).TriggerConditionCDC, "");
            this.objTriggerConditionManagerSO.GetVisibleTriggerData(((PartDataCDC)objPartLabelCDC).TriggerConditionCDC);
		}

        /// <summary>
        /// Copies the stored part name and comment to the label; the cast requires the label to be
        /// a PartDataCDC.
        /// </summary>
        protected void SetNameForMultiFunctionButton(ref PartLabelCDC a_lParam)
		{
            PartDataCDC objPartDataCDC = (PartDataCDC)a_lParam;
            objPartDataCDC.PartName = this.m_sPartsName;
            objPartDataCDC.Comment = this.m_sComment;
		}

        /// <summary>
        /// Maps a display font name to an encoding name and returns that encoding. For Windows
        /// fonts, two helpers turn the charset number into a name. Callers in this class pass the
        /// font's CodePage as charset.
        /// </summary>
        protected Encoding GetEncoding(string fontName, int charset)
        {
            string strEncodeName = String.Empty;

            switch (fontName)
            {
                case "Western":
                case "Stroke":
                    strEncodeName = "iso-8859-1";
                    break;
                case "Japanese":
                    strEncodeName = "shift-jis";
                    break;
                case "Simplified Chinese":
                    strEncodeName = "gb2312";
                    break;
                case "Traditional Chinese":
                    strEncodeName = "big5";
                    break;
                case "Hangul":
                    strEncodeName = "ks_c_5601-1987";
                    break;
                case "Central European":
                    strEncodeName = "windows-1250";
                    break;
                case "Baltic":
                    strEncodeName = "windows-1257";
                    break;
                case "Cyrillic":
                    strEncodeName = "windows-1251";
                    break;
                case "Windows":
                    strEncodeName = 
                        Helper.GetEncodingNameFromCharacterSetString( Helper.GetCharactersetString(charset), IsPartLibrary );
                    break;
            }

            return Encoding.GetEncoding(strEncodeName);
        }

        /// <summary>
        /// Positions the text for Windows fonts from the OFF bitmap's width and height, so the ON
        /// text shares the same start point.
        /// </summary>
        private void SetTextStartPointXYForWinFont(PartLabelCDC partLabelCDC)
        {
            ButtonTextRange objButtonTextRange = new ButtonTextRange
            {
                point1X = this.z.m_nPoint1X,
                point1Y = this.z.m_nPoint1Y,
                point2X = this.z.m_nPoint2X,
                point2Y = this.z.m_nPoint2Y,
            };

            ((ISetTextPoint)this).SetButtonXTextPoint(partLabelCDC, objButtonTextRange, (int)this.m_FontBitmapDataOFF.BitmapSizeX,
                ref this.ab.m_nTextPointX);
            ((ISetTextPoint)this).SetButtonYTextPoint(partLabelCDC, objButtonTextRange, (int)this.m_FontBitmapDataOFF.BitmapSizeY,
                ref this.ab.m_nTextPointY);
        }
    }
}
