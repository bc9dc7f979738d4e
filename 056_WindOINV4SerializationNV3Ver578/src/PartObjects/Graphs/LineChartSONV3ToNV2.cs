/*
 * Reads a line chart record mostly through the base reader and adjusts what it yields: two
 * pointers are shifted, a data type flag and the revision numbers are overwritten, label
 * justification is forced to left, and size counters grow by the size of a font-information block.
 * The second primary data range and the X-axis label are read field by field here instead of by
 * the base. The X-axis label reader also fills the X-axis font block with fixed defaults, because
 * no such block is read from the stream. The pen loop depends on the pen count left by the first
 * primary data range read.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using WindOINV4.NV4Converter;
using WindOINV4.VersionUpBase.PartObjects;
using System.Runtime.Versioning;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;

namespace WindOINV4.SerializationNV3Ver578.PartObjects.Graphs
{
    public class LineChartSONV3ToNV2:LineChartSOBase
    {
        /// <summary>
        /// Fixed default values placed into the generated font-information block; none of them are
        /// taken from the stream.
        /// </summary>
        private const byte FONT_SIZE_8X16 = 0x02;
        private const byte ALIGN_TEXT_CENTERCENTER = 0x11;
        private const int DIGITS_DEFAULT_VALUE = 6;
        private const int FLOATING_DIGITS_DEFAULT_VALUE = 3;

        #region Constructor
        public LineChartSONV3ToNV2()            
        {            
        }
        #endregion

        #region Protected methods

        /// <summary>
        /// Both pointer values from the base read are moved forward by the same 12, so a read
        /// DisplayDataPointer of 100 is stored as 112.
        /// </summary>
        protected override void ReadActionDataRange(BinaryReaderEx rw)
        {
            base.ReadActionDataRange(rw);
            actionDataRangeStruct.DisplayDataPointer += 12;
            actionDataRangeStruct.AdvancedDataPointer += 12;
        }

        /// <summary>
        /// The data type flag read by the base is discarded and always stored as 0.
        /// </summary>
        protected override void ReadPrimaryDataRange1Struct(BinaryReaderEx rw)
        {
            base.ReadPrimaryDataRange1Struct(rw);
            primaryDataRange1Struct.DataTypeFlag = 0;
        }

        /// <summary>
        /// Replaces the base read entirely, so the fields must be read in exactly this order to
        /// stay in step with the stream; maximum and minimum each take two unsigned words.
        /// </summary>
        protected override void ReadPrimaryDataRange2Struct(BinaryReaderEx rw)
        {
            primaryDataRange2Struct.ScrollSize.Value[0]=rw.ReadShort();
            primaryDataRange2Struct.DisplayPoint.Value[0] = rw.ReadShort();
            primaryDataRange2Struct.MaximumStruct.MaxUnionData.NonFloatMaxVal[0] = rw.ReadUInt();
            primaryDataRange2Struct.MaximumStruct.MaxUnionData.NonFloatMaxVal[1] = rw.ReadUInt();
            primaryDataRange2Struct.MinimumStruct.MinUnionData.NonFloatMinVal[0] = rw.ReadUInt();
            primaryDataRange2Struct.MinimumStruct.MinUnionData.NonFloatMinVal[1] = rw.ReadUInt();
            primaryDataRange2Struct.ChartPoint1X = rw.ReadShort();
            primaryDataRange2Struct.ChartPoint1Y = rw.ReadShort();
            primaryDataRange2Struct.ChartPoint2X = rw.ReadShort();
            primaryDataRange2Struct.ChartPoint2Y = rw.ReadShort();
            primaryDataRange2Struct.Dummy = rw.ReadShort();           
            primaryDataRange2Struct.EnableScroll=rw.ReadByte();
            primaryDataRange2Struct.PasswordGroup = rw.ReadByte();
            // Three device records follow in the order usable, right scroll, left scroll.
            usableScrollDeviceStruct = ReadDeviceData(rw);
            rightScrollDeviceStruct = ReadDeviceData(rw);
            leftScrollDeviceStruct = ReadDeviceData(rw);

            // The pen count comes from the first primary data range, so that range must have been
            // read earlier; a count of 0 reads no pen records, and each pen read is appended to
            // PenDataStructList.
            for (int i = 0; i < primaryDataRange1Struct.PenNo; i++)
            {
                PENDATA_STRUCT pendataStruct = new PENDATA_STRUCT(true);
                pendataStruct.ChannelNo = rw.ReadByte();
                pendataStruct.Dummy = rw.ReadByte();
                pendataStruct.DeviceNo = rw.ReadShort();
                pendataStruct.Dummy1 = rw.ReadByte();
                pendataStruct.LineColor = rw.ReadByte();
                pendataStruct.LineType = rw.ReadByte();
                pendataStruct.LineSize = rw.ReadByte();
                PenDataStructList.Add(pendataStruct);
            }
        }
        /// <summary>
        /// After the base read the revision number is set to 1, and TotalByte grows by the summed
        /// marshaled sizes of every field of the X-axis font block, so the counter also covers that
        /// block; a byte field adds 1 and a short adds 2. Only the field types matter, not their
        /// values, and Convert.ToInt16 throws if the sum passes Int16.MaxValue.
        /// </summary>
        protected override void ReadXAxisScaleData(BinaryReaderEx rw, bool bitForDataType)
        {
            base.ReadXAxisScaleData(rw, bitForDataType);
            xAxisScaleDataStruct.RevisionNo = 0x01;
            xAxisScaleDataStruct.TotalByte += Convert.ToInt16(Marshal.SizeOf(fontInfoXAxisStruct.Dummy1) + Marshal.SizeOf(fontInfoXAxisStruct.Dummy2) +
                                                                Marshal.SizeOf(fontInfoXAxisStruct.ColorId) + Marshal.SizeOf(fontInfoXAxisStruct.Dummy3) +
                                                                Marshal.SizeOf(fontInfoXAxisStruct.Dummy4) + Marshal.SizeOf(fontInfoXAxisStruct.Size) +
                                                                Marshal.SizeOf(fontInfoXAxisStruct.FontType) + Marshal.SizeOf(fontInfoXAxisStruct.Style) +
                                                                Marshal.SizeOf(fontInfoXAxisStruct.HightMagnify) + Marshal.SizeOf(fontInfoXAxisStruct.WidthMagnify) +
                                                                Marshal.SizeOf(fontInfoXAxisStruct.Dummy5) + Marshal.SizeOf(fontInfoXAxisStruct.AlignText) +
                                                                Marshal.SizeOf(fontInfoXAxisStruct.Rotation) + Marshal.SizeOf(fontInfoXAxisStruct.Dummy6) +
                                                                Marshal.SizeOf(fontInfoXAxisStruct.FloatingDigits) + Marshal.SizeOf(fontInfoXAxisStruct.Digits) +
                                                                Marshal.SizeOf(fontInfoXAxisStruct.SuppressZeros) + Marshal.SizeOf(fontInfoXAxisStruct.Dummy7) +
                                                                Marshal.SizeOf(fontInfoXAxisStruct.Dummy8));                                                               
        }
        /// <summary>
        /// Same adjustment as for the X axis, but sized from fontInfoStruct, the Y-axis font block.
        /// </summary>
        protected override void ReadYAxisScaleData(BinaryReaderEx rw, bool bitForDataType)
        {
            base.ReadYAxisScaleData(rw, bitForDataType);
            yAxisScaleDataStruct.RevisionNo = 0x01;
            yAxisScaleDataStruct.TotalByte += Convert.ToInt16(Marshal.SizeOf(fontInfoStruct.Dummy1) + Marshal.SizeOf(fontInfoStruct.Dummy2) +
                                                                Marshal.SizeOf(fontInfoStruct.ColorId) + Marshal.SizeOf(fontInfoStruct.Dummy3) +
                                                                Marshal.SizeOf(fontInfoStruct.Dummy4) + Marshal.SizeOf(fontInfoStruct.Size) +
                                                                Marshal.SizeOf(fontInfoStruct.FontType) + Marshal.SizeOf(fontInfoStruct.Style) +
                                                                Marshal.SizeOf(fontInfoStruct.HightMagnify) + Marshal.SizeOf(fontInfoStruct.WidthMagnify) +
                                                                Marshal.SizeOf(fontInfoStruct.Dummy5) + Marshal.SizeOf(fontInfoStruct.AlignText) +
                                                                Marshal.SizeOf(fontInfoStruct.Rotation) + Marshal.SizeOf(fontInfoStruct.Dummy6) +
                                                                Marshal.SizeOf(fontInfoStruct.FloatingDigits) + Marshal.SizeOf(fontInfoStruct.Digits) +
                                                                Marshal.SizeOf(fontInfoStruct.SuppressZeros) + Marshal.SizeOf(fontInfoStruct.Dummy7) +
                                                                Marshal.SizeOf(fontInfoStruct.Dummy8));                                                               
        }
        /// <summary>
        /// Reads the X-axis label record field by field and then fills fontInfoXAxisStruct with
        /// defaults instead of reading it.
        /// </summary>
        protected override void ReadXAxisLabelData(BinaryReaderEx rw)
        {
            //xAxisLabelDataStruct                        
            xAxisLabelDataStruct.TotalByte = rw.ReadShort();
            xAxisLabelDataStruct.DisplayPosition = rw.ReadByte();
            // The justification byte is still read to keep the stream position, then replaced with
            // left alignment.
            xAxisLabelDataStruct.Justification = rw.ReadByte();
            xAxisLabelDataStruct.Justification = (byte)WindOINV3.CDC.eTextAlign.E_ALIGN_LEFT;
            xAxisLabelDataStruct.ArrDummy[0] = rw.ReadByte();
            xAxisLabelDataStruct.ArrDummy[1] = rw.ReadByte();
            xAxisLabelDataStruct.ArrDummy[2] = rw.ReadByte();
            xAxisLabelDataStruct.ArrDummy[3] = rw.ReadByte();
            xAxisLabelDataStruct.Dummy1 = rw.ReadShort();
            xAxisLabelDataStruct.Dummy2 = rw.ReadShort();
            xAxisLabelDataStruct.LabelColor =rw.ReadByte();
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
            xAxisLabelDataStruct.TextID = rw.ReadShort();
            // FontType must be read before this point: it picks a font index for a text box, which
            // maps to the encoding name used to decode the label text. Encoding.GetEncoding throws
            // if the runtime does not know that name.
            int langNo = WindOINV3.ProjectDB.ConfigurationDataBase.Default.GetFontIndex(xAxisLabelDataStruct.FontType, WindOINV3.CDC.eEntityType.TextBox);
            enc = System.Text.Encoding.GetEncoding(WindOINV3.CDC.Helper.GetEncodingNameByLanguage(langNo));
            xAxisLabelText = rw.ReadString(enc);
            // Each value here is a constant default, so the X-axis font block is the same for
            // every chart read by this class.
            fontInfoXAxisStruct.Dummy1 = 0;
            fontInfoXAxisStruct.Dummy2 = 0;
            fontInfoXAxisStruct.ColorId = 0;
            fontInfoXAxisStruct.Dummy3 = 248;
            fontInfoXAxisStruct.Dummy4 = 0;
            fontInfoXAxisStruct.Size = FONT_SIZE_8X16;
            fontInfoXAxisStruct.FontType = 1;
            fontInfoXAxisStruct.Style = 0;
            fontInfoXAxisStruct.HightMagnify = 0;
            fontInfoXAxisStruct.WidthMagnify = 1;
            fontInfoXAxisStruct.Dummy5 = 0;
            fontInfoXAxisStruct.AlignText = ALIGN_TEXT_CENTERCENTER;
            fontInfoXAxisStruct.Rotation = 0;
            fontInfoXAxisStruct.Dummy6 = 0;
            fontInfoXAxisStruct.FloatingDigits = FLOATING_DIGITS_DEFAULT_VALUE;
            fontInfoXAxisStruct.Digits = DIGITS_DEFAULT_VALUE;
            fontInfoXAxisStruct.SuppressZeros = 0;
            fontInfoXAxisStruct.Dummy7 = 0;
            fontInfoXAxisStruct.Dummy8 = 0;           
        }
        /// <summary>
        /// Keeps the base reading and only forces the Y-axis label justification to left.
        /// </summary>
        protected override void ReadYAxisLabelData(BinaryReaderEx rw)
        {
            base.ReadYAxisLabelData(rw);
            yAxisLabelDataStruct.Justification = (byte)WindOINV3.CDC.eTextAlign.E_ALIGN_LEFT;            
        }
        #endregion
    }
}
