/*
 * Supplies the byte layouts for two blocks of a line chart part: the X axis label, followed by its
 * scale font settings, and the date-and-time stamp. Each read method assigns fields in stream
 * order, and its write twin emits the same fields with the same widths, so the two must change
 * together. The label text is read with an encoding chosen from the label's font type, and that
 * encoding is kept in xEnc for the next write. Because this class fills the date-and-time hook,
 * its records carry 16 bytes that the base class reads and writes nothing for.
 */
using WindOINV3.Common.HelperClasses;
using WindOINV3.CDC;
using WindOINV3.ProjectDB;


namespace WindOINV4.VersionUpBase.PartObjects
{
	public class LineChartSOBaseV0300 : LineChartSOBaseV0203
	{


		public LineChartSOBaseV0300()
		{
		}
		
		/// <summary>
		/// Reads a 28-byte fixed label header, then the label text, then the 24-byte
		/// SCALEDATA2_STRUCT_V0203 block. TotalByte is only stored; the reads after it are driven
		/// by fixed field widths, not by that count.
		/// </summary>
		protected override void ReadXAxisLabelData(BinaryReaderEx rw)
		{
			xAxisLabelDataStruct.TotalByte = rw.ReadShort();
			xAxisLabelDataStruct.DisplayPosition = rw.ReadByte();
			xAxisLabelDataStruct.Justification = rw.ReadByte();
			// ArrDummy must already hold at least four elements, because indexes 0 to 3 are filled
			// directly.
			xAxisLabelDataStruct.ArrDummy[0] = rw.ReadByte();
			xAxisLabelDataStruct.ArrDummy[1] = rw.ReadByte();
			xAxisLabelDataStruct.ArrDummy[2] = rw.ReadByte();
			xAxisLabelDataStruct.ArrDummy[3] = rw.ReadByte();
			xAxisLabelDataStruct.Dummy1 = rw.ReadShort();
			xAxisLabelDataStruct.Dummy2 = rw.ReadShort();
			xAxisLabelDataStruct.LabelColor = rw.ReadByte();
			xAxisLabelDataStruct.Dummy3 = rw.ReadByte();
			xAxisLabelDataStruct.Dummy4 = rw.ReadByte();
			xAxisLabelDataStruct.Size = rw.ReadByte();
			xAxisLabelDataStruct.FontType = rw.ReadByte();
			xAxisLabelDataStruct.Dummy5 = rw.ReadByte();
			xAxisLabelDataStruct.Dummy6 = rw.ReadByte();
			xAxisLabelDataStruct.Dummy7 = rw.ReadByte();
			xAxisLabelDataStruct.Dummy8 = rw.ReadByte();
			xAxisLabelDataStruct.Dummy9 = rw.ReadByte();
			xAxisLabelDataStruct.Rotation = rw.ReadByte();
			xAxisLabelDataStruct.Dummy10 = rw.ReadByte();
			xAxisLabelDataStruct.SwitchLanguage = rw.ReadByte();
			xAxisLabelDataStruct.Dummy11 = rw.ReadByte();
			// FontType has been read by this point, which lets the next step pick the text
			// encoding before the string is read.
			xAxisLabelDataStruct.TextID = rw.ReadShort();

			// The font type maps to a font index for the line chart setup entity, and that index
			// names the encoding used to decode the string's bytes; with a different encoding the
			// same bytes would decode into different text.
			int FontIndex = ConfigurationDataBase.Default.GetFontIndex(xAxisLabelDataStruct.FontType, eEntityType.LineChartSetupObject);

			// Stored in the field rather than a local so that WriteXAxisLabelData writes the text
			// back with the same encoding.
			xEnc = System.Text.Encoding.GetEncoding(Helper.GetEncodingNameByLanguage(FontIndex));
			xAxisLabelText = rw.ReadString(xEnc);

			// The font block follows in the order of the struct's offset comments, +00 through
			// +14.
			fontInfoXAxisStruct_V0203.Dummy1 = rw.ReadShort();				
			fontInfoXAxisStruct_V0203.Dummy2 = rw.ReadShort();				
			fontInfoXAxisStruct_V0203.ColorId = rw.ReadByte();					
			fontInfoXAxisStruct_V0203.Dummy3 = rw.ReadByte();				
			fontInfoXAxisStruct_V0203.Dummy4 = rw.ReadByte();				
			fontInfoXAxisStruct_V0203.Size = rw.ReadByte();					
			fontInfoXAxisStruct_V0203.fontType = rw.ReadByte();				
			fontInfoXAxisStruct_V0203.Style = rw.ReadByte();					
			fontInfoXAxisStruct_V0203.HightMagnify = rw.ReadByte();			
			fontInfoXAxisStruct_V0203.WidthMagnify = rw.ReadByte();			
			fontInfoXAxisStruct_V0203.Dummy5 = rw.ReadByte();				
			fontInfoXAxisStruct_V0203.AlignText = rw.ReadByte();				
			fontInfoXAxisStruct_V0203.Rotation = rw.ReadByte();				
			fontInfoXAxisStruct_V0203.Dummy6 = rw.ReadByte();				
			fontInfoXAxisStruct_V0203.FloatingDigits = rw.ReadByte();			
			fontInfoXAxisStruct_V0203.Digits = rw.ReadByte();					
			fontInfoXAxisStruct_V0203.SuppressZeros = rw.ReadByte();			
			fontInfoXAxisStruct_V0203.DateFormat = rw.ReadByte();				
			fontInfoXAxisStruct_V0203.TimeFormat = rw.ReadByte();				
			// Trailing padding: the loop runs over ArrDummy7.Length, which is 3 when the struct
			// came from its bool constructor.
			for (int i = 0; i < fontInfoXAxisStruct_V0203.ArrDummy7.Length; i++)
			{
				fontInfoXAxisStruct_V0203.ArrDummy7[i] = rw.ReadByte();
			}			
		}

		/// <summary>
		/// Sixteen bytes: two shorts, then twelve single bytes. The base ReadData calls this
		/// between the date-time cursor data and the Y axes, and it must consume exactly what
		/// WriteDateAndTimeStampData emits.
		/// </summary>
		protected override void ReadDateAndTimeStampData(BinaryReaderEx rw)
		{
			dateAndTimeDataStampStruct.Dummy2 = rw.ReadShort();
			dateAndTimeDataStampStruct.Dummy3 = rw.ReadShort();
			dateAndTimeDataStampStruct.TextColor = rw.ReadByte();
			dateAndTimeDataStampStruct.BGTextColor = rw.ReadByte();
			dateAndTimeDataStampStruct.Dummy4 = rw.ReadByte();
			dateAndTimeDataStampStruct.Size = rw.ReadByte();
			dateAndTimeDataStampStruct.FontType = rw.ReadByte();
			dateAndTimeDataStampStruct.FontStyle = rw.ReadByte();
			dateAndTimeDataStampStruct.HeightMagnify = rw.ReadByte();
			dateAndTimeDataStampStruct.WidthMagnify = rw.ReadByte();
			dateAndTimeDataStampStruct.Dummy5 = rw.ReadByte();
			dateAndTimeDataStampStruct.Align = rw.ReadByte();
			dateAndTimeDataStampStruct.Dummy6 = rw.ReadByte();
			dateAndTimeDataStampStruct.Dummy7 = rw.ReadByte();
		}

		/// <summary>
		/// Mirror of ReadXAxisLabelData; adding, removing or resizing a field on one side shifts
		/// every later value on the other.
		/// </summary>
		protected override void WriteXAxisLabelData(BinaryWriterEx bw)
		{
			bw.WriteShort(xAxisLabelDataStruct.TotalByte);
			bw.WriteByte(xAxisLabelDataStruct.DisplayPosition);
			bw.WriteByte(xAxisLabelDataStruct.Justification);
			bw.WriteByte(xAxisLabelDataStruct.ArrDummy[0]);
			bw.WriteByte(xAxisLabelDataStruct.ArrDummy[1]);
			bw.WriteByte(xAxisLabelDataStruct.ArrDummy[2]);
			bw.WriteByte(xAxisLabelDataStruct.ArrDummy[3]);
			bw.WriteShort(xAxisLabelDataStruct.Dummy1);
			bw.WriteShort(xAxisLabelDataStruct.Dummy2);
			bw.WriteByte(xAxisLabelDataStruct.LabelColor);
			bw.WriteByte(xAxisLabelDataStruct.Dummy3);
			bw.WriteByte(xAxisLabelDataStruct.Dummy4);
			bw.WriteByte(xAxisLabelDataStruct.Size);
			bw.WriteByte(xAxisLabelDataStruct.FontType);
			bw.WriteByte(xAxisLabelDataStruct.Dummy5);
			bw.WriteByte(xAxisLabelDataStruct.Dummy6);
			bw.WriteByte(xAxisLabelDataStruct.Dummy7);
			bw.WriteByte(xAxisLabelDataStruct.Dummy8);
			bw.WriteByte(xAxisLabelDataStruct.Dummy9);
			bw.WriteByte(xAxisLabelDataStruct.Rotation);
			bw.WriteByte(xAxisLabelDataStruct.Dummy10);
			bw.WriteByte(xAxisLabelDataStruct.SwitchLanguage);
			bw.WriteByte(xAxisLabelDataStruct.Dummy11);
			bw.WriteShort(xAxisLabelDataStruct.TextID);
			// Encodes with xEnc, which is Encoding.Default unless a read has set it, and passes
			// the font index recomputed from the current FontType.
			bw.WriteString(xAxisLabelText, xEnc,
				ConfigurationDataBase.Default.GetFontIndex(xAxisLabelDataStruct.FontType, eEntityType.LineChartSetupObject), false);

			bw.WriteShort(fontInfoXAxisStruct_V0203.Dummy1);
			bw.WriteShort(fontInfoXAxisStruct_V0203.Dummy2);
			bw.WriteByte(fontInfoXAxisStruct_V0203.ColorId);
			bw.WriteByte(fontInfoXAxisStruct_V0203.Dummy3);
			bw.WriteByte(fontInfoXAxisStruct_V0203.Dummy4);
			bw.WriteByte(fontInfoXAxisStruct_V0203.Size);
			bw.WriteByte(fontInfoXAxisStruct_V0203.fontType);
			bw.WriteByte(fontInfoXAxisStruct_V0203.Style);
			bw.WriteByte(fontInfoXAxisStruct_V0203.HightMagnify);
			bw.WriteByte(fontInfoXAxisStruct_V0203.WidthMagnify);
			bw.WriteByte(fontInfoXAxisStruct_V0203.Dummy5);
			bw.WriteByte(fontInfoXAxisStruct_V0203.AlignText);
			bw.WriteByte(fontInfoXAxisStruct_V0203.Rotation);
			bw.WriteByte(fontInfoXAxisStruct_V0203.Dummy6);
			bw.WriteByte(fontInfoXAxisStruct_V0203.FloatingDigits);
			bw.WriteByte(fontInfoXAxisStruct_V0203.Digits);
			bw.WriteByte(fontInfoXAxisStruct_V0203.SuppressZeros);
			bw.WriteByte(fontInfoXAxisStruct_V0203.DateFormat);
			bw.WriteByte(fontInfoXAxisStruct_V0203.TimeFormat);
			// Writes as many padding bytes as ArrDummy7 holds, matching the read loop.
			for (int i = 0; i < fontInfoXAxisStruct_V0203.ArrDummy7.Length; i++)
			{
				bw.WriteByte(fontInfoXAxisStruct_V0203.ArrDummy7[i]);
			}
		}

		/// <summary>
		/// Writes the same 16 bytes in the same order as ReadDateAndTimeStampData; the base
		/// WriteData calls this after the date-time cursor data and before the Y axis.
		/// </summary>
		protected override void WriteDateAndTimeStampData(BinaryWriterEx bw)
		{
			bw.WriteShort(dateAndTimeDataStampStruct.Dummy2);
			bw.WriteShort(dateAndTimeDataStampStruct.Dummy3);
			bw.WriteByte(dateAndTimeDataStampStruct.TextColor);
			bw.WriteByte(dateAndTimeDataStampStruct.BGTextColor);
			bw.WriteByte(dateAndTimeDataStampStruct.Dummy4);
			bw.WriteByte(dateAndTimeDataStampStruct.Size);
			bw.WriteByte(dateAndTimeDataStampStruct.FontType);
			bw.WriteByte(dateAndTimeDataStampStruct.FontStyle);
			bw.WriteByte(dateAndTimeDataStampStruct.HeightMagnify);
			bw.WriteByte(dateAndTimeDataStampStruct.WidthMagnify);
			bw.WriteByte(dateAndTimeDataStampStruct.Dummy5);
			bw.WriteByte(dateAndTimeDataStampStruct.Align);
			bw.WriteByte(dateAndTimeDataStampStruct.Dummy6);
			bw.WriteByte(dateAndTimeDataStampStruct.Dummy7);
		}
	}
}
