/*
 * Extends the line chart part serializer with a fixed top-level record order for reading and
 * writing, and adds two pieces of state: a 24-byte scale font layout for the X axis and a
 * date-and-time stamp struct. ReadData and WriteData walk the header, trigger, name, comment and
 * data ranges in one fixed sequence. The date-and-time stamp step is an empty hook here, so this
 * class reads and writes no bytes for it and subclasses fill it in. Both structs are built in the
 * constructor so that later read and write overrides can assign into them.
 */
using WindOINV3.Common.HelperClasses;
using WindOINV3.CDC;
using WindOINV3.ProjectDB;


namespace WindOINV4.VersionUpBase.PartObjects
{
	public class LineChartSOBaseV0203 : LineChartSOBaseV0111
	{
		/// <summary>
		/// Kept as a field rather than a property so subclass code can assign its members in place;
		/// a property would hand back a copy of the struct, and assigning a member of that copy is
		/// not allowed.
		/// </summary>
		protected SCALEDATA2_STRUCT_V0203 fontInfoXAxisStruct_V0203;
		protected DATEANDTIMEDATA_STRUCT dateAndTimeDataStampStruct;

		private string oldVersion = string.Empty;

		/// <summary>
		/// Encoding for the X axis label text; it stays at Encoding.Default until a subclass read
		/// replaces it, and the write path reuses whatever value it holds.
		/// </summary>
		protected System.Text.Encoding xEnc = System.Text.Encoding.Default;



		public LineChartSOBaseV0203()
		{
			oldVersion = Core.SerializationManagerBase.Default.VersionNo;
			// The structs must be built through their bool constructors; a default
			// SCALEDATA2_STRUCT_V0203 has a null ArrDummy7, and the byte loops that walk it would
			// throw.
			IniStruct();
		}

		private void IniStruct()
		{
			fontInfoXAxisStruct_V0203 = new SCALEDATA2_STRUCT_V0203(true);
			dateAndTimeDataStampStruct = new DATEANDTIMEDATA_STRUCT(true);
		}

		public override void ReadData(BinaryReaderEx rw)
		{
			// The header comes first as 1+1+2+4+4 = 12 bytes; WriteData emits the same fields with
			// the same widths, and every later step relies on the stream sitting right after them.
			baseHeaderRangeStruct.m_byHeaderSize = rw.ReadByte();
			baseHeaderRangeStruct.m_byPartID = rw.ReadByte();
			baseHeaderRangeStruct.m_nPartNo = rw.ReadShort();
			baseHeaderRangeStruct.m_iDummy1 = rw.ReadInt32();
			baseHeaderRangeStruct.m_iDummy2 = rw.ReadInt32();

			ReadTriggerData(ref rw);
			ReadHeaderRangeData(rw);
			m_sPartsName = rw.ReadString();
			m_sComment = rw.ReadString();
			ReadActionDataRange(rw);
			ReadPrimaryDataRangeStruct(rw);
			ReadDisplayDataRangeStruct(rw);
			ReadScaleDataRangeStruct(rw);
			ReadDateTimeCursorData(rw);
			// Hook between the cursor data and the Y axes; it reads nothing in this class, so a
			// subclass override moves where the Y axis data begins.
			ReadDateAndTimeStampData(rw);
			ReadYAxesData(rw);
		}

		protected virtual void ReadDateAndTimeStampData(BinaryReaderEx rw)
		{

		}

		/// <summary>
		/// The order of these calls defines the written record; the primary data range is written
		/// in two parts with the register device data between them, while ReadData reads that span
		/// through the single call ReadPrimaryDataRangeStruct.
		/// </summary>
		public override void WriteData(BinaryWriterEx bw)
		{
			bw.WriteByte(baseHeaderRangeStruct.m_byHeaderSize);
			bw.WriteByte(baseHeaderRangeStruct.m_byPartID);
			bw.WriteShort(baseHeaderRangeStruct.m_nPartNo);
			bw.WriteInt(baseHeaderRangeStruct.m_iDummy1);
			bw.WriteInt(baseHeaderRangeStruct.m_iDummy2);

			WriteTriggerData(ref bw);
			WriteHeaderRangeData(bw);
			bw.WriteString(m_sPartsName);
			bw.WriteString(m_sComment);
			WriteActionDataRange(bw);
			WritePrimaryDataRange1Struct(bw);
			WriteDeviceData(ref bw, registerDeviceStruct);
			WritePrimaryDataRange2Struct(bw);
			WriteDisplayDataRangeStruct(bw);
			WriteScaleDataRangeStruct(bw);
			WriteDateTimeCursorData(bw);
			WriteDateAndTimeStampData(bw);
			WriteYAxis(bw);
		}

		protected virtual void WriteDateAndTimeStampData(BinaryWriterEx bw)
		{

		}

		/// <summary>
		/// Byte layout as given by the offset comments: two shorts, seventeen single bytes from +04
		/// to +14, and three padding bytes from +15, for 24 bytes in all when written field by
		/// field. fontType and SuppressZeros are public fields; every other member goes through a
		/// plain property.
		/// </summary>
		public struct SCALEDATA2_STRUCT_V0203
		{
			short dummy1;						// +00 ダミー
			short dummy2;						// +02 ダミー
			byte colorId;						// +04 色ID
			byte dummy3;						// +05 ダミー
			byte dummy4;						// +06 ダミー
			byte size;						// +07 文字サイズ
			public byte fontType;					// +08 文字フォントのタイプ
			byte style;						// +09 スタイル
			byte hightMagnify;					// +0A 高さの倍数
			byte widthMagnify;					// +0B 幅倍数
			byte dummy5;						// +0C ダミー
			byte alignText;					// +0D 表示位置
			byte rotation;					// +0E 表示軸
			byte dummy6;					// +0F ダミー
			byte floatingDigits;				// +10 小数点以下桁数
			byte digits;					// +11 数値の桁数
			public byte SuppressZeros;				// +12 先頭の０やスペースの形式

			byte dateFormat;					// +13 日付フォーマット
			byte timeFormat;					// +14 時間フォーマット
			byte[] arrDummy7;					// +15 ダミー

			public short Dummy1
			{
				get { return dummy1; }
				set { dummy1 = value; }
			}

			public short Dummy2
			{
				get { return dummy2; }
				set { dummy2 = value; }
			}

			public byte ColorId
			{
				get { return colorId; }
				set { colorId = value; }
			}

			public byte Dummy3
			{
				get { return dummy3; }
				set { dummy3 = value; }
			}

			public byte Dummy4
			{
				get { return dummy4; }
				set { dummy4 = value; }
			}

			public byte Size
			{
				get { return size; }
				set { size = value; }
			}

			public byte Style
			{
				get { return style; }
				set { style = value; }
			}

			public byte HightMagnify
			{
				get { return hightMagnify; }
				set { hightMagnify = value; }
			}

			public byte WidthMagnify
			{
				get { return widthMagnify; }
				set { widthMagnify = value; }
			}

			public byte Dummy5
			{
				get { return dummy5; }
				set { dummy5 = value; }
			}

			public byte AlignText
			{
				get { return alignText; }
				set { alignText = value; }
			}

			public byte Rotation
			{
				get { return rotation; }
				set { rotation = value; }
			}

			public byte Dummy6
			{
				get { return dummy6; }
				set { dummy6 = value; }
			}

			public byte FloatingDigits
			{
				get { return floatingDigits; }
				set { floatingDigits = value; }
			}

			public byte Digits
			{
				get { return digits; }
				set { digits = value; }
			}

			public byte DateFormat
			{
				get { return dateFormat; }
				set { dateFormat = value; }
			}

			public byte TimeFormat
			{
				get { return timeFormat; }
				set { timeFormat = value; }
			}

			public byte[] ArrDummy7
			{
				get { return arrDummy7; }
				set { arrDummy7 = value; }
			}


			/// <summary>
			/// The bool argument is ignored; it exists because a struct could not declare its own
			/// parameterless constructor. The constructor sets the defaults a new part starts with
			/// and allocates the 3-byte ArrDummy7, whose Length fixes how many trailing bytes are
			/// read and written.
			/// </summary>
			public SCALEDATA2_STRUCT_V0203(bool dummy)
			{
				dummy1 = 0;
				dummy2 = 0;
				colorId = 0;
				dummy3 = 248;
				dummy4 = 0;
				size = 2;
				fontType = 1;
				style = 0;
				hightMagnify = 0;
				widthMagnify = 1;
				dummy5 = 0;
				alignText = 17;
				rotation = 0;
				dummy6 = 0;
				floatingDigits = 3;
				digits = 6;
				SuppressZeros = 8;
				dateFormat = 0;
				timeFormat = 0;
				arrDummy7 = new byte[3];
			}
		} 

	}
}
