/*
 * Fills the fixed-layout axis records of a line chart part from its LineChartCDC settings, ready
 * for serialization. The X axis scale and label records are fields of this object and are written
 * in place through SetScaleAndLabelData. The Y axis methods work on copies: each copies the
 * YAXIS_STRUCT it is given, changes the copy and returns it, so the caller must store the returned
 * value or the changes are lost. Every TotalByte is the sum of the marshaled sizes of the X axis
 * record fields plus the label text length and padding. Helpers also set the trend type code and
 * map a stored grid byte back to a line style.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using WindLDR.Globals;
using WindOINV3.CDC;
using WindOINV3.Common;
using WindOINV3.Common.CDC;
using WindOINV3.Common.CommonMemberClasses;
using WindOINV3.Data.DataObjects;
using WindOINV3.ConfigurationManager;
using WindOINV3.ProjectDB;
using System.Linq;


namespace WindOINV3.Serialization.PartObjects
{
	public partial class LineChartSO : PDContact2SO
	{
		#region // Methods
		/// <summary>
		/// Writes the minimum of a Y axis into minimumStruct. Bit 0 of DeviceFlag is cleared for a
		/// constant minimum and set for a device minimum. A mode matching neither case returns the
		/// copy unchanged.
		/// </summary>
		private YAXIS_STRUCT SetDataForMinimum(YAXIS_STRUCT yAxisStr, Y_SCALE_DATA_STRUCT yScaleStr)
		{
			var structure = yAxisStr;
			switch (yScaleStr.ValueDeviceMode_Min)
			{
				case eMinMaxMode.E_VALUE_MINMAX:
					BitOperations.SetBitAtPosition(ref structure.DeviceFlag, 0, false);
					// Min is parsed with the invariant culture, so "1.5" is read the same on every
					// locale. An ASCII_F axis keeps it as a float; any other type truncates the
					// double when casting to UInt32, so "12.9" is stored as 12.
					if (eDataType.ASCII_F == yScaleStr.DataType)
						structure.minimumStruct.MinUnionData.FloatMinValue[0] = (System.Single)Convert.ToDouble(yScaleStr.Min, CultureInfo.InvariantCulture);
					else
						structure.minimumStruct.MinUnionData.NonFloatMinVal[0] = (System.UInt32)Convert.ToDouble(yScaleStr.Min, CultureInfo.InvariantCulture);
					break;

				case eMinMaxMode.E_DEVICE_MINMAX:
					BitOperations.SetBitAtPosition(ref structure.DeviceFlag, 0, true);
					// In device mode, no value is parsed; GetDeviceInfo fills MinDeviceInfo in the
					// same union from the MinDevice setting.
					SerializationManager.Default.GetDeviceInfo(yScaleStr.MinDevice, ref structure.minimumStruct.MinUnionData.MinDeviceInfo);
					break;
			}
			return structure;
		}

		/// <summary>
		/// Encodes the data type as bits 0 to 3 of DataType. Most cases only set bits, so bits
		/// already set in the incoming struct stay set. Only the two integer cases and ASCII_F
		/// clear any bits. For example, ASCII_F on a zero DataType gives bits 0, 2 and 3, which is
		/// 13. Types not listed leave DataType as it was. The scale struct comes first in this
		/// method's parameters, unlike the other Y axis methods.
		/// </summary>
		private YAXIS_STRUCT SetLineChartDataTypeInYAxisStruct(Y_SCALE_DATA_STRUCT yScalStr, YAXIS_STRUCT yAxisStr)
		{
			var structure = yAxisStr;
			switch (yScalStr.DataType)
			{
				case eDataType.ASCII_UPPER:
					BitOperations.SetBitAtPosition(ref structure.DataType, 1, true);
					break;
				case eDataType.ASCII_LOWER:
					BitOperations.SetBitAtPosition(ref structure.DataType, 0, true);
					BitOperations.SetBitAtPosition(ref structure.DataType, 1, true);
					break;
				case eDataType.E_DT_BCD4:
					BitOperations.SetBitAtPosition(ref structure.DataType, 1, true);
					BitOperations.SetBitAtPosition(ref structure.DataType, 3, true);
					break;
				case eDataType.HEXADECIMAL_ASCII:
					BitOperations.SetBitAtPosition(ref structure.DataType, 0, true);
					BitOperations.SetBitAtPosition(ref structure.DataType, 1, true);
					BitOperations.SetBitAtPosition(ref structure.DataType, 3, true);
					break;
				// The integer cases clear bits 1 and 2 so that an integer type is not mixed with
				// bits left over from an ASCII setting.
				case eDataType.E_DT_INTEGER:
					BitOperations.SetBitAtPosition(ref structure.DataType, 0, true);
					BitOperations.SetBitAtPosition(ref structure.DataType, 1, false);
					BitOperations.SetBitAtPosition(ref structure.DataType, 2, false);
					break;
				case eDataType.HEXADECIMAL_INTEGER:
					BitOperations.SetBitAtPosition(ref structure.DataType, 0, true);
					BitOperations.SetBitAtPosition(ref structure.DataType, 1, false);
					BitOperations.SetBitAtPosition(ref structure.DataType, 2, false);
					BitOperations.SetBitAtPosition(ref structure.DataType, 3, true);
					break;
				case eDataType.ASCII_F:
					BitOperations.SetBitAtPosition(ref structure.DataType, 0, true);
					BitOperations.SetBitAtPosition(ref structure.DataType, 1, false);
					BitOperations.SetBitAtPosition(ref structure.DataType, 2, true);
					BitOperations.SetBitAtPosition(ref structure.DataType, 3, true);
					break;
			}
			return structure;
		}
		/// <summary>
		/// Trend type codes are 0 for normal, 1 for pen recorder and 2 for device display. Any other chart
		/// type leaves the previous value in place.
		/// </summary>
		private void SetLineChartTypeInPrimaryDataRange1(LineChartCDC lineChartCDC)
		{
			switch (lineChartCDC.LineChartType)
			{
				case eLineChartType.E_NORMAL:
					this.primaryDataRange1Struct.TrendType = (byte)0;
					break;
				case eLineChartType.E_PEN_RECORDER:
					this.primaryDataRange1Struct.TrendType = (byte)1;
					break;
				case eLineChartType.E_DEVICE_DISPLAY:
					this.primaryDataRange1Struct.TrendType = (byte)2;
					break;
			}
		}
		/// <summary>
		/// Handles only the X axis, through the object's own fields; the component must be a
		/// PartObjectComponent whose partDataCDC is a LineChartCDC. The scale and label steps are
		/// independent, because the scale step reads only the label record's field sizes, not its
		/// values.
		/// </summary>
		private void SetScaleAndLabelData(IComponent component)
		{
			var lineChartCDC = ((component as PartObjectComponent).partDataCDC as LineChartCDC);

			SetXAxisScaleData(lineChartCDC);
			SetXAxisLabelData(lineChartCDC);
		}
		/// <summary>
		/// Builds the Y axis label record, using the same steps as SetXAxisLabelData. The
		/// differences are that DisplayPosition bit 0 is set instead of cleared, Rotation is set to
		/// 1, and no encoding is chosen.
		/// </summary>
		private YAXIS_STRUCT SetYAxisLabelData(YAXIS_STRUCT yAxisData, Y_SCALE_DATA_STRUCT yScaleStr, LineChartCDC lineChartCDC)
		{
			var structure = yAxisData;

			// SwitchLanguage is 1 when the text manager supplies the label. Later in this method
			// it chooses how FontType is derived.
			structure.yAxisLabelDataStruct.SwitchLanguage = (byte)(yScaleStr.YScalePageStr.UseTextManagerForLineChart == eCheckState.E_CHECKED ? 1 : 0);
			int len = 0;
			// The label text adds bytes only when the label is shown and typed directly; a text
			// manager label adds 0.
			if (eCheckState.E_CHECKED == yScaleStr.YScalePageStr.ShowLableCheck)
			{
				if (yScaleStr.YScalePageStr.UseTextManagerForLineChart == eCheckState.E_UNCHECKED)
				{
					len = Helper.ConvertStringToByteArray(yScaleStr.YScalePageStr.Text, yScaleStr.YScalePageStr.FontIndex).Length;
				}
				else
				{
					len = 0;
				}
			}

			// The text plus padding plus one byte is rounded up to the next multiple of 4 strictly
			// above len. For len 5 the padding is 2, giving 8 bytes. For len 4 the padding is 3,
			// also giving 8 bytes. For len 0 it gives 4 bytes.
			var dummy6 = 3 - (len % 4);
			structure.yAxisLabelDataStruct.TotalByte = (byte)(GetLabelStructSize() + len + dummy6 + 1);

			BitOperations.SetBitAtPosition(ref structure.yAxisLabelDataStruct.DisplayPosition, 0, true);

			// When the label is hidden, LabelColor, TextID and yAxisLabelText are left as they
			// were in the incoming struct.
			if (eCheckState.E_CHECKED == yScaleStr.YScalePageStr.ShowLableCheck)
			{
				structure.yAxisLabelDataStruct.LabelColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(yScaleStr.YScalePageStr.LabelColor);
				structure.yAxisLabelDataStruct.TextID = (short)yScaleStr.YScalePageStr.TextID;

				if (yScaleStr.YScalePageStr.UseTextManagerForLineChart == eCheckState.E_UNCHECKED)
				{
					structure.yAxisLabelText = yScaleStr.YScalePageStr.Text;
				}
				else
				{
					structure.yAxisLabelText = string.Empty;
				}
			}

			if (structure.yAxisLabelDataStruct.SwitchLanguage == 0)
			{
				structure.yAxisLabelDataStruct.FontType = Helper.GetChartTypeByFontIndex(yScaleStr.YScalePageStr.FontIndex, lineChartCDC.FontType);
			}
			else
			{
				// With the text manager, the font type depends only on the chart font and the
				// project country. An outline font gives 50 for China and 49 otherwise; any other
				// font gives 2 for China and 1 otherwise.
				structure.yAxisLabelDataStruct.FontType = Helper.IsOutLineFont(lineChartCDC.FontType) == true ? ConfigurationDataBase.Default.ProjectData.QueryCountryCode() == eCountryCode.CHINA ? (byte)50 : (byte)49 : (byte)(ConfigurationDataBase.Default.ProjectData.QueryCountryCode() == eCountryCode.CHINA ? 2 : 1);
			}
			structure.yAxisLabelDataStruct.Rotation = 1;
			return structure;
		}

		/// <summary>
		/// Builds the Y axis scale record. Its TotalByte covers the scale record, the label record,
		/// the padded label text, one byte and the font information record, all measured from the X
		/// axis fields.
		/// </summary>
		private YAXIS_STRUCT SetYAxisScaleData(YAXIS_STRUCT yAxisData, Y_SCALE_DATA_STRUCT scaleStr, LineChartCDC cdc)
		{
			var structure = yAxisData;

			int len = 0;
			if (eCheckState.E_CHECKED == scaleStr.YScalePageStr.ShowLableCheck)
			{
				if (scaleStr.YScalePageStr.UseTextManagerForLineChart == eCheckState.E_UNCHECKED)
				{
					len = Helper.ConvertStringToByteArray(scaleStr.YScalePageStr.Text, scaleStr.YScalePageStr.FontIndex).Length;
				}
				else
				{
					len = 0;
				}
			}

			var dummy6 = 3 - (len % 4);

			structure.yAxisScaleDataStruct.TotalByte = (byte)(GetScaleStructSize() + GetLabelStructSize() + len + dummy6 + 1 + GetScaleDataStruct2Size());
			// In device mode, the whole MaxStruct is replaced with a fresh MAX_STRUCT(true). For
			// the minimum, only MinUnionData is replaced, so other members of MinStruct keep their
			// incoming values.
			if (scaleStr.ValueDeviceMode_Max == eMinMaxMode.E_VALUE_MINMAX)
			{
				if (eDataType.ASCII_F == scaleStr.DataType)
					structure.yAxisScaleDataStruct.MaxStruct.MaxUnionData.FloatMaxValue[0] = (System.Single)Convert.ToDouble(scaleStr.Max, CultureInfo.InvariantCulture);
				else
					structure.yAxisScaleDataStruct.MaxStruct.MaxUnionData.NonFloatMaxVal[0] = (System.UInt32)Convert.ToDouble(scaleStr.Max, CultureInfo.InvariantCulture);
			}
			else
			{
				structure.yAxisScaleDataStruct.MaxStruct = new MAX_STRUCT(true);
			}
			if (scaleStr.ValueDeviceMode_Min == eMinMaxMode.E_VALUE_MINMAX)
			{
				if (eDataType.ASCII_F == scaleStr.DataType)
					structure.yAxisScaleDataStruct.MinStruct.MinUnionData.FloatMinValue[0] = (System.Single)Convert.ToDouble(scaleStr.Min, CultureInfo.InvariantCulture);
				else
					structure.yAxisScaleDataStruct.MinStruct.MinUnionData.NonFloatMinVal[0] = (System.UInt32)Convert.ToDouble(scaleStr.Min, CultureInfo.InvariantCulture);
			}
			else
			{
				structure.yAxisScaleDataStruct.MinStruct.MinUnionData = new MIN_UNION_DATA(true);
			}

			// DisplayScale bit layout: 0 is ticks, 1 is tick numbers, 2 is grid, 3 is set unless
			// the grid is crosshair, 4 is label, 5 is an inward scale, and 6 follows the
			// comparison below. Only bit 3 is ever cleared here. The other bits are only set, so
			// any already set in the incoming struct stay set.
			if (eCheckState.E_CHECKED == scaleStr.YScalePageStr.ShowTicksCheck)
			{
				BitOperations.SetBitAtPosition(ref structure.yAxisScaleDataStruct.DisplayScale, 0, true);
			}
			if (eCheckState.E_CHECKED == scaleStr.YScalePageStr.ShowTickNumberCheck)
			{
				BitOperations.SetBitAtPosition(ref structure.yAxisScaleDataStruct.DisplayScale, 1, true);
			}
			if (eCheckState.E_CHECKED == scaleStr.YScalePageStr.ShowGridCheck)
			{
				BitOperations.SetBitAtPosition(ref structure.yAxisScaleDataStruct.DisplayScale, 2, true);
			}
			if (eGridStyle.CrossHair == scaleStr.YScalePageStr.GridType)
			{
				BitOperations.SetBitAtPosition(ref structure.yAxisScaleDataStruct.DisplayScale, 3, false);
			}
			else
			{
				BitOperations.SetBitAtPosition(ref structure.yAxisScaleDataStruct.DisplayScale, 3, true);
			}
			if (eCheckState.E_CHECKED == scaleStr.YScalePageStr.ShowLableCheck)
			{
				BitOperations.SetBitAtPosition(ref structure.yAxisScaleDataStruct.DisplayScale, 4, true);
			}
			if (eScaleType.Inward == cdc.AxisData.YAxisData.ScaleType)
			{
				BitOperations.SetBitAtPosition(ref structure.yAxisScaleDataStruct.DisplayScale, 5, true);
			}
			// Bit 6 comes from comparing NumericalPosition with eScaleType.Inward.
			if (eScaleType.Inward == cdc.AxisData.YAxisData.NumericalPosition)
			{
				BitOperations.SetBitAtPosition(ref structure.yAxisScaleDataStruct.DisplayScale, 6, true);
			}

			// The division counts are cast to byte, so values above 255 keep only their low eight
			// bits.
			structure.yAxisScaleDataStruct.NoOfMajorDivision = (byte)scaleStr.YScalePageStr.MajorDivisions;
			structure.yAxisScaleDataStruct.NoOfSubDivision = (byte)scaleStr.YScalePageStr.MinorDivisions;
			structure.yAxisScaleDataStruct.ScaleColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(scaleStr.YScalePageStr.TickColor);
			structure.yAxisScaleDataStruct.GridType = GetGridTypeValue(scaleStr.YScalePageStr.LineType);
			structure.yAxisScaleDataStruct.GridColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(scaleStr.YScalePageStr.GridColor);

			return structure;
		}

		/// <summary>
		/// Measures the font information record by adding Marshal.SizeOf for each field value, with
		/// the ArrDummy7 element counted three times. Marshal.SizeOf on a boxed field gives the
		/// unmanaged size of its type, so the result does not depend on the field values. Alignment
		/// gaps between fields are not counted.
		/// </summary>
		private int GetScaleDataStruct2Size()
		{
			return Marshal.SizeOf(this.fontInfoXAxisStruct.Dummy1) +
				   Marshal.SizeOf(this.fontInfoXAxisStruct.Dummy2) +
				   Marshal.SizeOf(this.fontInfoXAxisStruct.ColorId) +
				   Marshal.SizeOf(this.fontInfoXAxisStruct.Dummy3) +
				   Marshal.SizeOf(this.fontInfoXAxisStruct.Dummy4) +
				   Marshal.SizeOf(this.fontInfoXAxisStruct.Size) +
				   Marshal.SizeOf(this.fontInfoXAxisStruct.fontType) +
				   Marshal.SizeOf(this.fontInfoXAxisStruct.Style) +
				   Marshal.SizeOf(this.fontInfoXAxisStruct.HightMagnify) +
				   Marshal.SizeOf(this.fontInfoXAxisStruct.WidthMagnify) +
				   Marshal.SizeOf(this.fontInfoXAxisStruct.Dummy5) +
				   Marshal.SizeOf(this.fontInfoXAxisStruct.AlignText) +
				   Marshal.SizeOf(this.fontInfoXAxisStruct.Rotation) +
				   Marshal.SizeOf(this.fontInfoXAxisStruct.Dummy6) +
				   Marshal.SizeOf(this.fontInfoXAxisStruct.FloatingDigits) +
				   Marshal.SizeOf(this.fontInfoXAxisStruct.Digits) +
				   Marshal.SizeOf(this.fontInfoXAxisStruct.SuppressZeros) +
				   Marshal.SizeOf(this.fontInfoXAxisStruct.DateFormat) +
				   Marshal.SizeOf(this.fontInfoXAxisStruct.TimeFormat) +
				   Marshal.SizeOf(this.fontInfoXAxisStruct.ArrDummy7[0]) * 3;
		}

		/// <summary>
		/// Adds the unmanaged field sizes of the X axis scale record. MaxStruct and MinStruct are
		/// measured by their device info union members. The Y axis scale calculation reuses this
		/// size.
		/// </summary>
		private int GetScaleStructSize()
		{
			return Marshal.SizeOf(this.xAxisScaleDataStruct.TotalByte) +
				   Marshal.SizeOf(this.xAxisScaleDataStruct.DisplayScale) +
				   Marshal.SizeOf(this.xAxisScaleDataStruct.NoOfMajorDivision) +
				   Marshal.SizeOf(this.xAxisScaleDataStruct.NoOfSubDivision) +
				   Marshal.SizeOf(this.xAxisScaleDataStruct.ScaleColor) +
				   Marshal.SizeOf(this.xAxisScaleDataStruct.TextSize) +
				   Marshal.SizeOf(this.xAxisScaleDataStruct.RevisionNo) +
				   Marshal.SizeOf(this.xAxisScaleDataStruct.MaxStruct.MaxUnionData.MaxDeviceInfo) +
				   Marshal.SizeOf(this.xAxisScaleDataStruct.MinStruct.MinUnionData.MinDeviceInfo) +
				   Marshal.SizeOf(this.xAxisScaleDataStruct.GridType) +
				   Marshal.SizeOf(this.xAxisScaleDataStruct.GridColor) +
				   Marshal.SizeOf(this.xAxisScaleDataStruct.NoOfLabel) +
				   Marshal.SizeOf(this.xAxisScaleDataStruct.Dummy2);
		}
		/// <summary>
		/// Adds the unmanaged field sizes of the X axis label record. ArrDummy adds its element
		/// count through LINQ Count(), not a marshaled size. Both label records and both scale
		/// records use this size.
		/// </summary>
		private int GetLabelStructSize()
		{
			return Marshal.SizeOf(xAxisLabelDataStruct.TotalByte) +
				   Marshal.SizeOf(xAxisLabelDataStruct.DisplayPosition) +
				   Marshal.SizeOf(xAxisLabelDataStruct.Justification) +
				   xAxisLabelDataStruct.ArrDummy.Count() +
				   Marshal.SizeOf(xAxisLabelDataStruct.Dummy1) +
				   Marshal.SizeOf(xAxisLabelDataStruct.Dummy2) +
				   Marshal.SizeOf(xAxisLabelDataStruct.LabelColor) +
				   Marshal.SizeOf(xAxisLabelDataStruct.Dummy3) +
				   Marshal.SizeOf(xAxisLabelDataStruct.Dummy4) +
				   Marshal.SizeOf(xAxisLabelDataStruct.Size) +
				   Marshal.SizeOf(xAxisLabelDataStruct.FontType) +
				   Marshal.SizeOf(xAxisLabelDataStruct.Dummy5) +
				   Marshal.SizeOf(xAxisLabelDataStruct.Dummy6) +
				   Marshal.SizeOf(xAxisLabelDataStruct.Dummy7) +
				   Marshal.SizeOf(xAxisLabelDataStruct.Dummy8) +
				   Marshal.SizeOf(xAxisLabelDataStruct.Dummy9) +
				   Marshal.SizeOf(xAxisLabelDataStruct.Rotation) +
				   Marshal.SizeOf(xAxisLabelDataStruct.Dummy10) +
				   Marshal.SizeOf(xAxisLabelDataStruct.SwitchLanguage) +
				   Marshal.SizeOf(xAxisLabelDataStruct.Dummy11) +
				   Marshal.SizeOf(xAxisLabelDataStruct.TextID);
		}
		/// <summary>
		/// Fills the X axis label record in place. It works out the text length and TotalByte,
		/// clears DisplayPosition bit 0, copies the color, text ID and text when the label is
		/// shown, and then picks the font type.
		/// </summary>
		private void SetXAxisLabelData(LineChartCDC lineChartCDC)
		{
			xAxisLabelDataStruct.SwitchLanguage = (byte)(lineChartCDC.AxisData.XAxisData.XScalePageStr.UseTextManagerForLineChart == eCheckState.E_CHECKED ? 1 : 0);
			int len = 0;
			if (eCheckState.E_CHECKED == lineChartCDC.AxisData.XAxisData.XScalePageStr.ShowLableCheck)
			{
				if (lineChartCDC.AxisData.XAxisData.XScalePageStr.UseTextManagerForLineChart == eCheckState.E_UNCHECKED)
				{
					len = Helper.ConvertStringToByteArray(lineChartCDC.AxisData.XAxisData.XScalePageStr.Text, lineChartCDC.AxisData.XAxisData.XScalePageStr.FontIndex).Length;
					// xEnc is assigned only for a directly typed label that is shown. Otherwise it
					// keeps whatever value it had before.
					xEnc = Encoding.GetEncoding(Helper.GetEncodingNameByLanguage(lineChartCDC.AxisData.XAxisData.XScalePageStr.FontIndex));
				}
				else
				{
					len = 0;
				}
			}
			// This uses the same padding as the Y axis label: len 5 gives 2 padding bytes plus
			// one, for 8 bytes in all.
			var dummy6 = 3 - (len % 4);
			xAxisLabelDataStruct.TotalByte = (byte)(GetLabelStructSize() + len + dummy6 + 1);
			BitOperations.SetBitAtPosition(ref xAxisLabelDataStruct.DisplayPosition, 0, false);
			if (eCheckState.E_CHECKED == lineChartCDC.AxisData.XAxisData.XScalePageStr.ShowLableCheck)
			{
				xAxisLabelDataStruct.LabelColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(lineChartCDC.AxisData.XAxisData.XScalePageStr.LabelColor);
				xAxisLabelDataStruct.TextID = (short)lineChartCDC.AxisData.XAxisData.XScalePageStr.TextID;

				if (lineChartCDC.AxisData.XAxisData.XScalePageStr.UseTextManagerForLineChart == eCheckState.E_UNCHECKED)
				{
					xAxisLabelText = lineChartCDC.AxisData.XAxisData.XScalePageStr.Text;
				}
				else
				{
					xAxisLabelText = string.Empty;
				}
			}

			// The font type rules are the same as for the Y axis label: a font index lookup
			// without the text manager, otherwise a code chosen from the outline font setting and
			// the project country.
			if (xAxisLabelDataStruct.SwitchLanguage == 0)
			{
				xAxisLabelDataStruct.FontType = Helper.GetChartTypeByFontIndex(lineChartCDC.AxisData.XAxisData.XScalePageStr.FontIndex, lineChartCDC.FontType);
			}
			else
			{
				xAxisLabelDataStruct.FontType = Helper.IsOutLineFont(lineChartCDC.FontType) == true ? ConfigurationDataBase.Default.ProjectData.QueryCountryCode() == eCountryCode.CHINA ? (byte)50 : (byte)49 : (byte)(ConfigurationDataBase.Default.ProjectData.QueryCountryCode() == eCountryCode.CHINA ? 2 : 1);
			}
		}
		/// <summary>
		/// Fills the X axis scale record in place. The X axis has no value range here: both
		/// MaxStruct and MinUnionData are always reset with their (true) constructors.
		/// </summary>
		private void SetXAxisScaleData(LineChartCDC lineChartCDC)
		{
			int len = 0;
			if (eCheckState.E_CHECKED == lineChartCDC.AxisData.XAxisData.XScalePageStr.ShowLableCheck)
			{
				if (lineChartCDC.AxisData.XAxisData.XScalePageStr.UseTextManagerForLineChart == eCheckState.E_UNCHECKED)
				{
					len = Helper.ConvertStringToByteArray(lineChartCDC.AxisData.XAxisData.XScalePageStr.Text, lineChartCDC.AxisData.XAxisData.XScalePageStr.FontIndex).Length;
				}
				else
				{
					len = 0;
				}
			}
			var dummy6 = 3 - (len % 4);
			xAxisScaleDataStruct.TotalByte = (byte)(GetScaleStructSize() + GetLabelStructSize() + len + dummy6 + 1 + GetScaleDataStruct2Size());
			xAxisScaleDataStruct.MaxStruct = new MAX_STRUCT(true);
			xAxisScaleDataStruct.MinStruct.MinUnionData = new MIN_UNION_DATA(true);

			if (eCheckState.E_CHECKED == lineChartCDC.AxisData.XAxisData.XScalePageStr.ShowTicksCheck)
			{
				BitOperations.SetBitAtPosition(ref xAxisScaleDataStruct.DisplayScale, 0, true);
			}
			// Bit 1 comes from the date and time stamp setting, not from a tick number check as on
			// the Y axis. Bit 3 is never written for the X axis.
			if (eCheckState.E_CHECKED == lineChartCDC.ShowDateAndTimeStamp)
			{
				BitOperations.SetBitAtPosition(ref xAxisScaleDataStruct.DisplayScale, 1, true);
			}
			if (eCheckState.E_CHECKED == lineChartCDC.AxisData.XAxisData.XScalePageStr.ShowGridCheck)
			{
				BitOperations.SetBitAtPosition(ref xAxisScaleDataStruct.DisplayScale, 2, true);
			}
			if (eCheckState.E_CHECKED == lineChartCDC.AxisData.XAxisData.XScalePageStr.ShowLableCheck)
			{
				BitOperations.SetBitAtPosition(ref xAxisScaleDataStruct.DisplayScale, 4, true);
			}
			// Bit 5 reads ScaleType from XScalePageStr. The Y axis reads it from
			// AxisData.YAxisData instead.
			if (eScaleType.Inward == lineChartCDC.AxisData.XAxisData.XScalePageStr.ScaleType)
			{
				BitOperations.SetBitAtPosition(ref xAxisScaleDataStruct.DisplayScale, 5, true);
			}
			// Bit 6 is set when the date and time display position is RIGHT.
			if (eAxisDisplayPosition.RIGHT == lineChartCDC.DateAndTimeDataInfoCDC.DisplayPosition)
			{
				BitOperations.SetBitAtPosition(ref xAxisScaleDataStruct.DisplayScale, 6, true);
			}
			xAxisScaleDataStruct.NoOfMajorDivision = (byte)lineChartCDC.AxisData.XAxisData.XScalePageStr.MajorDivisions;
			xAxisScaleDataStruct.NoOfSubDivision = (byte)lineChartCDC.AxisData.XAxisData.XScalePageStr.MinorDivisions;
			xAxisScaleDataStruct.ScaleColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(lineChartCDC.AxisData.XAxisData.XScalePageStr.TickColor);
			xAxisScaleDataStruct.GridType = GetGridTypeValue(lineChartCDC.AxisData.XAxisData.XScalePageStr.LineType);
			xAxisScaleDataStruct.GridColor = ConfigurationDataBase.Default.OItypeData.QueryOIDataFromRGB(lineChartCDC.AxisData.XAxisData.XScalePageStr.GridColor);
		}
		/// <summary>
		/// Maps a stored grid type byte to an eLineStyle. Any byte that matches no GridTypeValue
		/// case returns E_SOLID, the starting value.
		/// </summary>
		private eLineStyle GetGridType(byte a_GridType)
		{
			eLineStyle gridType = eLineStyle.E_SOLID;
			switch (a_GridType)
			{
				case (byte)GridTypeValue.SOLID:
					gridType = eLineStyle.E_SOLID;
					break;
				case (byte)GridTypeValue.DOTTED:
					gridType = eLineStyle.E_DOTTED;
					break;
				case (byte)GridTypeValue.DOT_DASH:
					gridType = eLineStyle.Dash_Dotted;
					break;
				case (byte)GridTypeValue.DOUBLE_DOT_DASH:
					gridType = eLineStyle.Double_Dash_Dotted;
					break;
				case (byte)GridTypeValue.LONG_DASH:
					gridType = eLineStyle.E_LONGDASHED;
					break;
				case (byte)GridTypeValue.SMALL_DASH:
					gridType = eLineStyle.ShortDash;
					break;

			}
			return gridType;
		}
		#endregion
	}
}
