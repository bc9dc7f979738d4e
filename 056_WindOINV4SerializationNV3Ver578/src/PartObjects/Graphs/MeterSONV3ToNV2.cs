/*
 * Reads a meter record in five consecutive sections, from the base header to the range data,
 * without calling the base ReadData, and adjusts values while reading. Maximum, minimum and range
 * boundary values that arrive as a single unsigned word get their second word set to 0, and the
 * pointer and size counters grow by the size of the added words. The meter condition and the scale
 * revision are overwritten, label justification is forced to left, and a font-information block is
 * filled with fixed defaults and counted into the scale size. All sections share one reader, so
 * each starts where the previous one stopped.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using WindOINV4.NV4Converter;
using WindOINV4.VersionUpBase.PartObjects;
using System.Runtime.Versioning;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using WindOINV3.ProjectDB;
using WindOINV3.CDC;

namespace WindOINV4.SerializationNV3Ver578.PartObjects.Graphs
{
    public class MeterSONV3ToNV2 : MeterSOBase
    {
        #region Constructor
        public MeterSONV3ToNV2()
        {
        }
        #endregion

        #region MeterSOBase Read/Write Datas
        /// <summary>
        /// Fixed default values placed into the generated scale font block rather than read from
        /// the stream.
        /// </summary>
        private const byte FONT_SIZE_8X16 = 0x02;
        private const byte ALIGN_TEXT_CENTERCENTER = 0x11;
        private const int DIGITS_DEFAULT_VALUE = 6;
        private const int FLOATING_DIGITS_DEFAULT_VALUE = 3;

        /// <summary>
        /// The call order follows the record layout; swapping two calls would make every later
        /// field read from the wrong position.
        /// </summary>
        public override void ReadData(BinaryReaderEx rw)
        {
            ReadBaseHeaderRangeData(rw);
            ReadHeaderRangeData(rw);
            ReadActionDataRangeData(rw);
            ReadScaleData(rw);
            ReadRangeData(rw);
        }       
        /// <summary>
        /// The trigger data is read straight after the two Int32 dummy fields of the base header.
        /// </summary>
        private void ReadBaseHeaderRangeData(BinaryReaderEx rw)
        {
            base.baseHeaderRangeStruct.m_byHeaderSize = rw.ReadByte();
            base.baseHeaderRangeStruct.m_byPartID = rw.ReadByte();
            base.baseHeaderRangeStruct.m_nPartNo = rw.ReadShort();           
            base.baseHeaderRangeStruct.m_iDummy1 = rw.ReadInt32();
            base.baseHeaderRangeStruct.m_iDummy2 = rw.ReadInt32();            
            ReadTriggerData(ref rw);
        }      
        private void ReadHeaderRangeData(BinaryReaderEx rw)
        {           
            meterHeaderRangeStruct.HeaderSize = rw.ReadByte();
            meterHeaderRangeStruct.PartID = rw.ReadByte();
            meterHeaderRangeStruct.PartNo = rw.ReadShort();
            meterHeaderRangeStruct.CurrentMode = rw.ReadShort();
            meterHeaderRangeStruct.RevisionNo = rw.ReadShort();           
            meterHeaderRangeStruct.PlateColor = rw.ReadByte();            
            // The part name is read with Read4nAlignmentString, given the marshaled size of the
            // PlateColor field just read; the comment string follows it directly.
            var partStructSize = Marshal.SizeOf(meterHeaderRangeStruct.PlateColor);
            m_sPartsName = rw.Read4nAlignmentString(partStructSize);
            m_sComment = rw.ReadString();

        }       
        private void ReadActionDataRangeData(BinaryReaderEx rw)
        {
            actionDataRange1Struct.Dummy1 = rw.ReadInt32();
            actionDataRange1Struct.Dummy2 = rw.ReadInt32();
            actionDataRange1Struct.AdvancedDataPointer = rw.ReadInt32();

            // The pointer is raised by the size of the two upper-word elements that this method
            // sets to 0 below rather than reads, so it accounts for them; if both elements are 4
            // bytes, a read value of 40 becomes 48.
            actionDataRange1Struct.AdvancedDataPointer += Marshal.SizeOf(actionDataRange1Struct.Maximum.MaxData.NonFloatMaxVal[1]) + 
                Marshal.SizeOf(actionDataRange1Struct.Minimum.MinData.NonFloatMinVal[1]);
            actionDataRange1Struct.Dummy3 = rw.ReadInt32();

            actionDataRange1Struct.Dummy4 = rw.ReadByte();
            actionDataRange1Struct.Dummy5 = rw.ReadByte();
            actionDataRange1Struct.LayerFlg = rw.ReadByte();
            actionDataRange1Struct.MeterCondition = rw.ReadByte();
            // The meter condition byte is consumed to stay in step with the stream but always
            // stored as 0.
            actionDataRange1Struct.MeterCondition = 0;
            actionDataRange1Struct.MeterType = rw.ReadByte();
            actionDataRange1Struct.DataType = rw.ReadByte();
            actionDataRange1Struct.PlateColor = rw.ReadByte();
            actionDataRange1Struct.PasswordGroup = rw.ReadByte();

            // Only the lower word of maximum and minimum is in this section of the stream; the
            // upper word is set to 0.
            actionDataRange1Struct.Maximum.MaxData.NonFloatMaxVal[0] = rw.ReadUInt32();
            actionDataRange1Struct.Maximum.MaxData.NonFloatMaxVal[1] = 0;
            actionDataRange1Struct.Minimum.MinData.NonFloatMinVal[0] = rw.ReadUInt32();
            actionDataRange1Struct.Minimum.MinData.NonFloatMinVal[1] = 0;

            //ActionData2Struct:
            referenceDeviceStruct = base.ReadDeviceData(rw);

            this.actionDataRange2Struct.MeterPoint1X = rw.ReadShort();
            this.actionDataRange2Struct.MeterPoint1Y = rw.ReadShort();
            this.actionDataRange2Struct.MeterPoint2X = rw.ReadShort();
            this.actionDataRange2Struct.MeterPoint2Y = rw.ReadShort();

            actionDataRange2Struct.NeedleColor = rw.ReadByte();
            actionDataRange2Struct.NeedleID = rw.ReadByte();
            actionDataRange2Struct.Dummy2 = rw.ReadByte();
            actionDataRange2Struct.Dummy3 = rw.ReadByte();

            //LayerDataStruct:
            flangeDataStruct.StructureSize = rw.ReadByte();
            flangeDataStruct.ArrDummy[0] = rw.ReadByte();
            flangeDataStruct.ArrDummy[1] = rw.ReadByte();
            flangeDataStruct.ArrDummy[2] = rw.ReadByte();
            flangeDataStruct.Width = rw.ReadShort();
            flangeDataStruct.Height = rw.ReadShort();
            flangeDataStruct.PartsLibraryID = rw.ReadShort();
            flangeDataStruct.ArrDummy2[0] = rw.ReadShort();
            flangeDataStruct.KindOFFLibrary = rw.ReadByte();
            flangeDataStruct.KindONLibrary = rw.ReadByte();
            flangeDataStruct.OffLibraryNo = rw.ReadByte();
            flangeDataStruct.OnLibraryNo = rw.ReadByte();
            // The layer data reader needs the OFF and ON library numbers just read, so it must
            // come after them.
            ReadLayerData(ref rw, flangeDataStruct.OffLibraryNo, flangeDataStruct.OnLibraryNo);
        }
        /// <summary>
        /// Reads the scale and label records and then sizes the scale record to include the label
        /// text and the generated font block.
        /// </summary>
        private void ReadScaleData(BinaryReaderEx rw)
        {
            scaleDataStruct.TotalByte = rw.ReadShort();
            scaleDataStruct.DisplayScale = rw.ReadByte();
            scaleDataStruct.NoOfMajorDivision = rw.ReadByte();
            scaleDataStruct.NoOfSubDivision = rw.ReadByte();
            scaleDataStruct.ScaleColor = rw.ReadByte();
            scaleDataStruct.TextSize = rw.ReadByte();
            scaleDataStruct.RevisionNo = rw.ReadByte();
            // The revision byte is consumed and replaced with 1, whatever value was stored.
            scaleDataStruct.RevisionNo = 0x01;
            // Unlike the action data, the scale maximum and minimum carry both words in the
            // stream.
            scaleDataStruct.MaxStruct.MaxData.NonFloatMaxVal[0] = rw.ReadUInt32();
            scaleDataStruct.MaxStruct.MaxData.NonFloatMaxVal[1] = rw.ReadUInt32();
            scaleDataStruct.MinStruct.MinData.NonFloatMinVal[0] = rw.ReadUInt32();
            scaleDataStruct.MinStruct.MinData.NonFloatMinVal[1] = rw.ReadUInt32();
            scaleDataStruct.GridType = rw.ReadByte();
            scaleDataStruct.GridColor = rw.ReadByte();
            scaleDataStruct.NoOfLabel = rw.ReadByte();
            scaleDataStruct.Dummy2 = rw.ReadByte();
            labelDataStruct.TotalByte = rw.ReadShort();
            labelDataStruct.DisplayPosition = rw.ReadByte();
            labelDataStruct.Justification = rw.ReadByte();
            // The justification byte is consumed, then forced to left alignment.
            labelDataStruct.Justification = (byte)WindOINV3.CDC.eTextAlign.E_ALIGN_LEFT;
            labelDataStruct.ArrDummy[0] = rw.ReadByte();
            labelDataStruct.ArrDummy[1] = rw.ReadByte();
            labelDataStruct.ArrDummy[2] = rw.ReadByte();
            labelDataStruct.ArrDummy[3] = rw.ReadByte();
            labelDataStruct.Dummy1 = rw.ReadShort();
            labelDataStruct.Dummy2 = rw.ReadShort();
            labelDataStruct.LabelColor = rw.ReadByte();
            labelDataStruct.Dummy3 = rw.ReadByte();
            labelDataStruct.Dummy4 = rw.ReadByte();
            labelDataStruct.Size = rw.ReadByte();
            labelDataStruct.FontType = rw.ReadByte();
            labelDataStruct.Dummy5 = rw.ReadByte();
            labelDataStruct.Dummy6 = rw.ReadByte();
            labelDataStruct.Dummy7 = rw.ReadByte();
            labelDataStruct.Dummy8 = rw.ReadByte();
            labelDataStruct.Dummy9 = rw.ReadByte();
            labelDataStruct.Rotation = rw.ReadByte();
            labelDataStruct.Dummy10 = rw.ReadByte();
            labelDataStruct.SwitchLanguage = rw.ReadByte();
            labelDataStruct.Dummy11 = rw.ReadByte();
            labelDataStruct.TextID = rw.ReadShort();
            // The added 4n-aligned length comes from the value LabelString already holds, since
            // this method reads no label text; the (Int16) cast wraps instead of throwing on
            // overflow.
            labelDataStruct.TotalByte += (Int16)Helper.Get4nAlignedTextLength(labelDataStruct.LabelString);

            // None of the scale font block comes from the stream; every field gets a fixed
            // default.
            this.scaleData2Struct.Dummy1 = 0;
            this.scaleData2Struct.Dummy2 = 0;
            this.scaleData2Struct.ColorId = 0;
            this.scaleData2Struct.Dummy3 = 248;
            this.scaleData2Struct.Dummy4 = 0;
            this.scaleData2Struct.Size = FONT_SIZE_8X16;
            this.scaleData2Struct.FontType = 1;
            this.scaleData2Struct.Style = 0;
            this.scaleData2Struct.HightMagnify = 0;
            this.scaleData2Struct.WidthMagnify = 1;
            this.scaleData2Struct.Dummy5 = 0;
            this.scaleData2Struct.AlignText = ALIGN_TEXT_CENTERCENTER;
            this.scaleData2Struct.Rotation = 0;
            this.scaleData2Struct.Dummy6 = 0;
            this.scaleData2Struct.FloatingDigits = FLOATING_DIGITS_DEFAULT_VALUE;
            this.scaleData2Struct.Digits = DIGITS_DEFAULT_VALUE;
            this.scaleData2Struct.SuppressZeros = 0;
            this.scaleData2Struct.Dummy7 = 0;
            this.scaleData2Struct.Dummy8 = 0;
            // The scale record size grows by the aligned label length plus the summed marshaled
            // sizes of all font block fields, a byte field adding 1 and a short 2. Convert.ToInt16
            // throws if the added amount leaves the Int16 range.
            scaleDataStruct.TotalByte += Convert.ToInt16(Helper.Get4nAlignedTextLength(labelDataStruct.LabelString) + Marshal.SizeOf(this.scaleData2Struct.Dummy1) + Marshal.SizeOf(this.scaleData2Struct.Dummy2) +
                                                              Marshal.SizeOf(this.scaleData2Struct.ColorId) + Marshal.SizeOf(this.scaleData2Struct.Dummy3) +
                                                              Marshal.SizeOf(this.scaleData2Struct.Dummy4) + Marshal.SizeOf(this.scaleData2Struct.Size) +
                                                              Marshal.SizeOf(this.scaleData2Struct.FontType) + Marshal.SizeOf(this.scaleData2Struct.Style) +
                                                              Marshal.SizeOf(this.scaleData2Struct.HightMagnify) + Marshal.SizeOf(this.scaleData2Struct.WidthMagnify) +
                                                              Marshal.SizeOf(this.scaleData2Struct.Dummy5) + Marshal.SizeOf(this.scaleData2Struct.AlignText) +
                                                              Marshal.SizeOf(this.scaleData2Struct.Rotation) + Marshal.SizeOf(this.scaleData2Struct.Dummy6) +
                                                              Marshal.SizeOf(this.scaleData2Struct.FloatingDigits) + Marshal.SizeOf(this.scaleData2Struct.Digits) +
                                                              Marshal.SizeOf(this.scaleData2Struct.SuppressZeros) + Marshal.SizeOf(this.scaleData2Struct.Dummy7) +
                                                              Marshal.SizeOf(this.scaleData2Struct.Dummy8));
        }
        /// <summary>
        /// Reads the range divisions into a new list, replacing any earlier list, and counts their
        /// added upper words into the range size.
        /// </summary>
        private void ReadRangeData(BinaryReaderEx rw)
        {
            rangeDataStruct.TotalByte = rw.ReadShort();
            rangeDataStruct.DisplayRange = rw.ReadByte();
            rangeDataStruct.NoOfDivision = rw.ReadByte();
            arrRangeData = new List<RANGEDATA_STRUCT2>();
            // A division count of 0 leaves the list empty and the size unchanged.
            for (int j = 0; j < rangeDataStruct.NoOfDivision; j++)
            {
                arrRangeData.Add(new RANGEDATA_STRUCT2(true));
                arrRangeData[j].RangeColor = rw.ReadByte();
                arrRangeData[j].ArrDummy[0] = rw.ReadByte();
                arrRangeData[j].ArrDummy[1] = rw.ReadByte();
                arrRangeData[j].ArrDummy[2] = rw.ReadByte();
                // Each boundary arrives as one unsigned word after a color byte and three dummy
                // bytes; its upper word is set to 0.
                arrRangeData[j].BoundryValue.MinData.NonFloatMinVal[0] = rw.ReadUInt32();
                arrRangeData[j].BoundryValue.MinData.NonFloatMinVal[1] = 0;
            }
            // This instance serves only to measure the upper-word size; the total grows by that
            // size times the division count, so 3 divisions with 4-byte words add 12.
            RANGEDATA_STRUCT2 rangeStruct = new RANGEDATA_STRUCT2(false);
            rangeDataStruct.TotalByte += (Int16)(Marshal.SizeOf(rangeStruct.BoundryValue.MinData.NonFloatMinVal[1]) * rangeDataStruct.NoOfDivision);
        }
        #endregion
    }
}
