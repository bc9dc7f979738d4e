/*
 * Serializes a potentiometer part to and from a binary stream and reports its encoded size, on top
 * of the data handled by PDContact2SOBase. WriteData and ReadData walk one fixed sequence: base
 * data, visible trigger data, header, 4n-aligned part name, comment, first action range, input
 * device, second action range, flange block with its OFF and ON layer entries, third action range,
 * two switch blocks, then trigger info. GetSize adds up the byte counts of that same sequence, so
 * all three must change together. Bit 0 of the first action range's Option byte decides whether
 * the Up or the Down switch pair is streamed first. Count bytes inside the flange and switch
 * blocks decide how many layer entries follow each block, which ties those bytes to the six layer
 * lists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using WindLDR.Globals;
using WindOINV3.Common;
using WindOINV3.Common.HelperClasses;
using static WindOINV3.RepManager.RepresentationClasses.LayerDataCDC;
using WindOINV4.VersionUpBase.Enums;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.PartObjects
{
    /// <summary>
    /// Keeps each streamed block in its own struct field and each variable-length layer array in
    /// its own list, so Write and Read can walk the fields in stream order and GetSize can total
    /// them without encoding anything.
    /// </summary>
    public class PotentiometerSOBase : PDContact2SOBase
    {
        /// <summary>
        /// Header block: its PartNo feeds SetPartsLinkData, its CurrentMode is set through
        /// SetCurrentMode, and its trailing ComplexID and Dummy1 bytes count toward the part name's
        /// 4n alignment.
        /// </summary>
        protected HEADER_RANGE_STRUCT m_HeaderRangeStruct;
        protected ACTION_DATA_RANGE1_STRUCT m_ActionDataRange1Struct;
        protected ACTION_DATA_RANGE2_STRUCT m_ActionDataRange2Struct;
        protected ACTION_DATA_RANGE3_STRUCT m_ActionDataRange3Struct;
        protected FLANGE_DATA_STRUCT m_FlangeDataStruct;
        /// <summary>
        /// Down and Up switches are kept as separate Data1/Data2 pairs; Option bit 0 changes which
        /// pair is streamed first, but each field always holds its own switch whatever the order.
        /// </summary>
        protected SWITCH_DATA1_STRUCT m_Down_SwitchData1Struct;
        protected SWITCH_DATA2_STRUCT m_Down_SwitchData2Struct;
        protected SWITCH_DATA1_STRUCT m_Up_SwitchData1Struct;
        protected SWITCH_DATA2_STRUCT m_Up_SwitchData2Struct;
        protected DEVICE_STRUCT m_InputDeviceStruct;
        protected LIB_SCREEN_GROUP_DATA_STRUCT m_LibScreenGroupDataStruct;
        /// <summary>
        /// Flange layer entries: the OFF list goes with m_FlangeDataStruct.OffLibraryNo and the ON
        /// list with OnLibraryNo, since writing indexes the lists up to those counts and reading
        /// appends that many entries.
        /// </summary>
        protected List<LAYERDATA_STRUCT> m_arrOFFLayerDataFlangeStruct;
        protected List<LAYERDATA_STRUCT> m_arrONLayerDataFlangeStruct;
        /// <summary>
        /// Switch layer entries, tied the same way to OffLibraryNo and OnLibraryNo of the matching
        /// Down or Up SWITCH_DATA1_STRUCT.
        /// </summary>
        protected List<LAYERDATA_STRUCT> m_arrDown_OFFLayerDataSwitchStruct;
        protected List<LAYERDATA_STRUCT> m_arrDown_ONLayerDataSwitchStruct;
        protected List<LAYERDATA_STRUCT> m_arrUp_OFFLayerDataSwitchStruct;
        protected List<LAYERDATA_STRUCT> m_arrUp_ONLayerDataSwitchStruct;

        /// <summary>
        /// Builds every block with its (bool) constructor instead of the default struct value,
        /// because only that constructor allocates the ArrDummy arrays; a default
        /// SWITCH_DATA1_STRUCT or FLANGE_DATA_STRUCT would leave them null, and the first write or
        /// read of ArrDummy[0] would throw NullReferenceException.
        /// </summary>
        public PotentiometerSOBase() : base()
        {
            this.m_sPartsName = string.Empty;
            this.m_sComment = string.Empty;
            // Zeroing these makes the two shorts WriteData emits just before the trigger data
            // start at zero on a new object.
            this.m_TriggerInfo.SizeOfTriggerCondition = 0;
            this.m_TriggerInfo.Dummy = 0;
            // The struct constructors also set non-zero defaults, which a new object serializes
            // unless they are changed: PartID 23, RevisionNo 0x0A, KindOfOffLibrary and
            // KindOfOnLibrary 1, and BehaviorDisplay 2.
            this.m_HeaderRangeStruct = new HEADER_RANGE_STRUCT(true);
            this.m_ActionDataRange1Struct = new ACTION_DATA_RANGE1_STRUCT(true);
            this.m_ActionDataRange2Struct = new ACTION_DATA_RANGE2_STRUCT(true);
            this.m_ActionDataRange3Struct = new ACTION_DATA_RANGE3_STRUCT(true);
            this.m_FlangeDataStruct = new FLANGE_DATA_STRUCT(true);
            this.m_Down_SwitchData1Struct = new SWITCH_DATA1_STRUCT(true);
            this.m_Down_SwitchData2Struct = new SWITCH_DATA2_STRUCT(true);
            this.m_Up_SwitchData1Struct = new SWITCH_DATA1_STRUCT(true);
            this.m_Up_SwitchData2Struct = new SWITCH_DATA2_STRUCT(true);
            this.m_InputDeviceStruct = new DEVICE_STRUCT(true);
            this.m_LibScreenGroupDataStruct = new LIB_SCREEN_GROUP_DATA_STRUCT(true);

            // All six lists start empty, matching the zero OffLibraryNo and OnLibraryNo counts set
            // by the struct constructors, so a fresh object writes no layer entries.
            this.m_arrOFFLayerDataFlangeStruct = new List<LAYERDATA_STRUCT>();
            this.m_arrONLayerDataFlangeStruct = new List<LAYERDATA_STRUCT>();
            this.m_arrDown_OFFLayerDataSwitchStruct = new List<LAYERDATA_STRUCT>();
            this.m_arrDown_ONLayerDataSwitchStruct = new List<LAYERDATA_STRUCT>();
            this.m_arrUp_OFFLayerDataSwitchStruct = new List<LAYERDATA_STRUCT>();
            this.m_arrUp_ONLayerDataSwitchStruct = new List<LAYERDATA_STRUCT>();
        }

        #region Write
        /// <summary>
        /// Emits the part in the exact order ReadData consumes it and GetSize counts it: base
        /// PDContact2SOBase data and visible trigger data first, trigger condition data last. A
        /// field added here needs a matching read and size change, or every later part in the
        /// stream is misread.
        /// </summary>
        public override void WriteData(BinaryWriterEx bw)
        {
            //Write PDContact2S data
            base.WriteData(bw);

            // visible data, trigger information
            WriteVisibleTriggerData(ref bw);

            //Write POTENTIOMETER data
            WriteHeaderRangeStruct(bw);
            // sizeOfDummy is 3: the short ComplexID (2) plus the byte Dummy1 (1), the last header
            // bytes just written, from which the name's 4n alignment is measured.
            int sizeOfDummy = Marshal.SizeOf(m_HeaderRangeStruct.ComplexID) + Marshal.SizeOf(m_HeaderRangeStruct.Dummy1);
            // GetSize counts this name as its byte count plus 4 - ((count + 3) % 4) bytes, so the
            // name, its trailing bytes and the three header bytes before it end on a 4-byte
            // boundary; a 5-byte name takes 5 + 4 = 9 bytes, 12 with the header bytes.
            bw.Write4nAlignmentString(m_sPartsName, sizeOfDummy);
            bw.WriteString(m_sComment);
            // Option is the first byte of range 1 and goes out before any switch block, so
            // ReadData knows the switch order before it reaches the switches.
            WriteActionDataRange1Struct(bw);
            // The input device sits between range 1 and range 2; GetSize counts it as
            // Marshal.SizeOf of DEVICE_STRUCT, so WriteDeviceData has to emit exactly that many
            // bytes.
            WriteDeviceData(ref bw, m_InputDeviceStruct);
            WriteActionDataRange2Struct(bw);
            WriteFlangeDataStruct(bw);
            // Layer entries follow directly after the flange block, OFF first and then ON, with
            // counts taken from the block just written.
            WriteFlangeLayerData(bw);
            // Range 3 closes the fixed part. After it come the two switch pairs in the order
            // chosen by Option bit 0; GetSize is the same for both orders because it simply adds
            // both pairs.
            WriteActionDataRange3Struct(bw);


            //Version 4.66
            if (BitOperations.GetBitAtPosition(this.m_ActionDataRange1Struct.Option, 0))
            {
                //Set True at POTENTIOMETER_OPTION.OPERATE_DIRECTION
                WriteUpSwitchData1Struct(bw);
                WriteUpSwitchData2Struct(bw);
                // In both branches each switch's Data1 block, including its layer entries, is
                // followed at once by its own Data2 block; only the order of the two pairs flips.
                WriteDownSwitchData1Struct(bw);
                WriteDownSwitchData2Struct(bw);
            }
            else
            {
                //Set False at POTENTIOMETER_OPTION.OPERATE_DIRECTION
                WriteDownSwitchData1Struct(bw);
                WriteDownSwitchData2Struct(bw);
                WriteUpSwitchData1Struct(bw);
                WriteUpSwitchData2Struct(bw);
            }

            //Write Trigger information
            bw.WriteShort(m_TriggerInfo.SizeOfTriggerCondition);
            // These two shorts are counted together in GetSize as Marshal.SizeOf(m_TriggerInfo),
            // so that struct has to marshal to the same bytes the two shorts take.
            bw.WriteShort(m_TriggerInfo.Dummy);
            WriteTriggerData(ref bw);
        }

        /// <summary>
        /// Writes the 11-byte header (two bytes, four shorts, a final byte), matching
        /// GetSizeofHeaderRangeStruct's 1 + 1 + 2 + 2 + 2 + 2 + 1.
        /// </summary>
        protected void WriteHeaderRangeStruct(BinaryWriterEx bw)
        {
            // HeaderSize is written as stored; nothing in this method derives it from
            // GetSizeofHeaderRangeStruct.
            bw.WriteByte(m_HeaderRangeStruct.HeaderSize);
            bw.WriteByte(m_HeaderRangeStruct.PartID);
            bw.WriteShort(m_HeaderRangeStruct.PartNo);
            bw.WriteShort(m_HeaderRangeStruct.CurrentMode);
            bw.WriteShort(m_HeaderRangeStruct.RevisionNo);
            bw.WriteShort(m_HeaderRangeStruct.ComplexID);
            bw.WriteByte(m_HeaderRangeStruct.Dummy1);
        }

        /// <summary>
        /// Writes the 12-byte range 1: four bytes, then Maximum and Minimum as 32-bit ints. It is
        /// virtual together with ReadActionDataRange1Struct and GetSizeofActionDataRange1Struct, so
        /// overriding one needs matching overrides of the other two to keep the stream and the size
        /// in step.
        /// </summary>
        protected virtual void WriteActionDataRange1Struct(BinaryWriterEx bw)
        {
            bw.WriteByte(m_ActionDataRange1Struct.Option);
            bw.WriteByte(m_ActionDataRange1Struct.DataType);
            bw.WriteByte(m_ActionDataRange1Struct.PlateColor);
            bw.WriteByte(m_ActionDataRange1Struct.PasswordGroup);
            bw.WriteInt(m_ActionDataRange1Struct.Maximum);
            bw.WriteInt(m_ActionDataRange1Struct.Minimum);
        }

        /// <summary>
        /// Writes range 2 as four shorts, 8 bytes in total.
        /// </summary>
        protected void WriteActionDataRange2Struct(BinaryWriterEx bw)
        {
            bw.WriteShort(m_ActionDataRange2Struct.PlatePoint1X);
            bw.WriteShort(m_ActionDataRange2Struct.PlatePoint1Y);
            bw.WriteShort(m_ActionDataRange2Struct.PlatePoint2X);
            bw.WriteShort(m_ActionDataRange2Struct.PlatePoint2Y);
        }
        /// <summary>
        /// Writes the 16-byte flange block: StructureSize, three ArrDummy bytes, four shorts and
        /// four library bytes. The last two, OffLibraryNo and OnLibraryNo, are the counts
        /// WriteFlangeLayerData uses next.
        /// </summary>
        protected void WriteFlangeDataStruct(BinaryWriterEx bw)
        {
            bw.WriteByte(m_FlangeDataStruct.StructureSize);
            // ArrDummy needs at least three elements; the (bool) constructor gives it exactly
            // three.
            bw.WriteByte(m_FlangeDataStruct.ArrDummy[0]);
            bw.WriteByte(m_FlangeDataStruct.ArrDummy[1]);
            bw.WriteByte(m_FlangeDataStruct.ArrDummy[2]);
            bw.WriteShort(m_FlangeDataStruct.Width);
            bw.WriteShort(m_FlangeDataStruct.Height);
            bw.WriteShort(m_FlangeDataStruct.PartsLibraryID);
            bw.WriteShort(m_FlangeDataStruct.Dummy);
            bw.WriteByte(m_FlangeDataStruct.KindOfOffLibrary);
            bw.WriteByte(m_FlangeDataStruct.KindOfOnLibrary);
            bw.WriteByte(m_FlangeDataStruct.OffLibraryNo);
            bw.WriteByte(m_FlangeDataStruct.OnLibraryNo);
        }


        /// <summary>
        /// Writes OffLibraryNo OFF entries, then OnLibraryNo ON entries, four bytes each in the
        /// order foreground, background, dummy, pattern. The counts come from the struct and not
        /// from the list lengths: a list shorter than its count makes the indexer throw
        /// ArgumentOutOfRangeException, and extra list entries are left out of the stream.
        /// </summary>
        protected void WriteFlangeLayerData(BinaryWriterEx bw)
        {
            // The byte converts to a count from 0 to 255; zero writes no entries.
            int iOffLibraryNo = Convert.ToInt32(m_FlangeDataStruct.OffLibraryNo);
            // write OFF LayerData
            for (int i = 0; i < iOffLibraryNo; i++)
            {
                bw.WriteByte(m_arrOFFLayerDataFlangeStruct[i].m_byFgColor);
                bw.WriteByte(m_arrOFFLayerDataFlangeStruct[i].m_byBgColor);
                bw.WriteByte(m_arrOFFLayerDataFlangeStruct[i].m_byDummy);
                bw.WriteByte(m_arrOFFLayerDataFlangeStruct[i].m_byPattern);
            }


            int iOnLibraryNo = Convert.ToInt32(m_FlangeDataStruct.OnLibraryNo);
            // write ON LayerData
            for (int i = 0; i < iOnLibraryNo; i++)
            {
                bw.WriteByte(m_arrONLayerDataFlangeStruct[i].m_byFgColor);
                bw.WriteByte(m_arrONLayerDataFlangeStruct[i].m_byBgColor);
                bw.WriteByte(m_arrONLayerDataFlangeStruct[i].m_byDummy);
                bw.WriteByte(m_arrONLayerDataFlangeStruct[i].m_byPattern);
            }
        }

        /// <summary>
        /// Writes range 3 as four bytes; LayerFlg is the value UpdateLayerOrder sets and
        /// GetLayerOrder returns.
        /// </summary>
        protected void WriteActionDataRange3Struct(BinaryWriterEx bw)
        {
            bw.WriteByte(m_ActionDataRange3Struct.SlideColor);
            bw.WriteByte(m_ActionDataRange3Struct.Dummy1);
            bw.WriteByte(m_ActionDataRange3Struct.BehaviorDisplay);
            bw.WriteByte(m_ActionDataRange3Struct.LayerFlg);
        }

        /// <summary>
        /// Writes the Down switch's 32-byte Data1 block and then its OFF and ON layer entries, the
        /// same layout WriteUpSwitchData1Struct uses for the Up switch. The length is 32 + 4 ×
        /// (OffLibraryNo + OnLibraryNo); with 2 OFF and 1 ON entries that is 44 bytes.
        /// </summary>
        protected void WriteDownSwitchData1Struct(BinaryWriterEx bw)
        {
            bw.WriteByte(m_Down_SwitchData1Struct.StructureSize);
            bw.WriteByte(m_Down_SwitchData1Struct.ArrDummy1[0]);
            bw.WriteByte(m_Down_SwitchData1Struct.ArrDummy1[1]);
            bw.WriteByte(m_Down_SwitchData1Struct.ArrDummy1[2]);


            // Six point shorts: the _xs/_ys pair, Point2, and the _dx/_dy pair.
            // UpdateComponentBoundary uses only the _dx/_dy pair and Point2.
            bw.WriteShort(m_Down_SwitchData1Struct.SwitchPoint1X_xs);
            bw.WriteShort(m_Down_SwitchData1Struct.SwitchPoint1Y_ys);
            bw.WriteShort(m_Down_SwitchData1Struct.SwitchPoint2X);
            bw.WriteShort(m_Down_SwitchData1Struct.SwitchPoint2Y);
            bw.WriteShort(m_Down_SwitchData1Struct.SwitchPoint1X_dx);
            bw.WriteShort(m_Down_SwitchData1Struct.SwitchPoint1Y_dy);
            bw.WriteByte(m_Down_SwitchData1Struct.SwitchID);
            bw.WriteByte(m_Down_SwitchData1Struct.ArrDummy2[0]);
            bw.WriteByte(m_Down_SwitchData1Struct.ArrDummy2[1]);
            bw.WriteByte(m_Down_SwitchData1Struct.ArrDummy2[2]);
            bw.WriteShort(m_Down_SwitchData1Struct.Width);
            bw.WriteShort(m_Down_SwitchData1Struct.Height);
            bw.WriteShort(m_Down_SwitchData1Struct.PartsLibraryID);
            bw.WriteShort(m_Down_SwitchData1Struct.Dummy);
            bw.WriteByte(m_Down_SwitchData1Struct.KindOfOffLibrary);
            bw.WriteByte(m_Down_SwitchData1Struct.KindOfOnLibrary);
            bw.WriteByte(m_Down_SwitchData1Struct.OffLibraryNo);
            bw.WriteByte(m_Down_SwitchData1Struct.OnLibraryNo);

            // As with the flange, the counts written just above bound the loops, so each Down list
            // needs at least that many entries.
            int iOffLibraryNo = 0;
            int iOnLibraryNo = 0;
            iOffLibraryNo = Convert.ToInt32(m_Down_SwitchData1Struct.OffLibraryNo);
            for (int i = 0; i < iOffLibraryNo; i++)
            {
                bw.WriteByte(m_arrDown_OFFLayerDataSwitchStruct[i].m_byFgColor);
                bw.WriteByte(m_arrDown_OFFLayerDataSwitchStruct[i].m_byBgColor);
                bw.WriteByte(m_arrDown_OFFLayerDataSwitchStruct[i].m_byDummy);
                bw.WriteByte(m_arrDown_OFFLayerDataSwitchStruct[i].m_byPattern);
            }

            iOnLibraryNo = Convert.ToInt32(m_Down_SwitchData1Struct.OnLibraryNo);
            for (int i = 0; i < iOnLibraryNo; i++)
            {
                bw.WriteByte(m_arrDown_ONLayerDataSwitchStruct[i].m_byFgColor);
                bw.WriteByte(m_arrDown_ONLayerDataSwitchStruct[i].m_byBgColor);
                bw.WriteByte(m_arrDown_ONLayerDataSwitchStruct[i].m_byDummy);
                bw.WriteByte(m_arrDown_ONLayerDataSwitchStruct[i].m_byPattern);
            }
        }

        /// <summary>
        /// Writes the Down switch's 24-byte Data2 block: text color, three ArrDummy1 bytes, the
        /// text point, eight single-byte font fields including Dummy2 to Dummy4, four ArrDummy5
        /// bytes and the Terminate int.
        /// </summary>
        protected void WriteDownSwitchData2Struct(BinaryWriterEx bw)
        {
            bw.WriteByte(m_Down_SwitchData2Struct.OffTextColor);
            bw.WriteByte(m_Down_SwitchData2Struct.ArrDummy1[0]);
            bw.WriteByte(m_Down_SwitchData2Struct.ArrDummy1[1]);
            bw.WriteByte(m_Down_SwitchData2Struct.ArrDummy1[2]);
            bw.WriteShort(m_Down_SwitchData2Struct.TextPointX);
            bw.WriteShort(m_Down_SwitchData2Struct.TextPointY);
            bw.WriteByte(m_Down_SwitchData2Struct.Dummy2);
            bw.WriteByte(m_Down_SwitchData2Struct.Dummy3);
            bw.WriteByte(m_Down_SwitchData2Struct.Dummy4);
            bw.WriteByte(m_Down_SwitchData2Struct.Size);
            bw.WriteByte(m_Down_SwitchData2Struct.FontType);
            bw.WriteByte(m_Down_SwitchData2Struct.Style);
            bw.WriteByte(m_Down_SwitchData2Struct.HeightMagnify);
            bw.WriteByte(m_Down_SwitchData2Struct.WidthMagnify);
            bw.WriteByte(m_Down_SwitchData2Struct.ArrDummy5[0]);
            bw.WriteByte(m_Down_SwitchData2Struct.ArrDummy5[1]);
            bw.WriteByte(m_Down_SwitchData2Struct.ArrDummy5[2]);
            bw.WriteByte(m_Down_SwitchData2Struct.ArrDummy5[3]);
            // Terminate closes the block as a four-byte int, counted by SizeOf(Terminate) in
            // GetSizeofSwitchData2Struct.
            bw.WriteInt(m_Down_SwitchData2Struct.Terminate);
        }

        /// <summary>
        /// Same 32-byte Data1 layout and layer loops as WriteDownSwitchData1Struct, reading from
        /// the Up fields and the two Up lists.
        /// </summary>
        protected void WriteUpSwitchData1Struct(BinaryWriterEx bw)
        {
            bw.WriteByte(m_Up_SwitchData1Struct.StructureSize);
            bw.WriteByte(m_Up_SwitchData1Struct.ArrDummy1[0]);
            bw.WriteByte(m_Up_SwitchData1Struct.ArrDummy1[1]);
            bw.WriteByte(m_Up_SwitchData1Struct.ArrDummy1[2]);
            bw.WriteShort(m_Up_SwitchData1Struct.SwitchPoint1X_xs);
            bw.WriteShort(m_Up_SwitchData1Struct.SwitchPoint1Y_ys);
            bw.WriteShort(m_Up_SwitchData1Struct.SwitchPoint2X);
            bw.WriteShort(m_Up_SwitchData1Struct.SwitchPoint2Y);
            bw.WriteShort(m_Up_SwitchData1Struct.SwitchPoint1X_dx);
            bw.WriteShort(m_Up_SwitchData1Struct.SwitchPoint1Y_dy);
            bw.WriteByte(m_Up_SwitchData1Struct.SwitchID);
            bw.WriteByte(m_Up_SwitchData1Struct.ArrDummy2[0]);
            bw.WriteByte(m_Up_SwitchData1Struct.ArrDummy2[1]);
            bw.WriteByte(m_Up_SwitchData1Struct.ArrDummy2[2]);
            bw.WriteShort(m_Up_SwitchData1Struct.Width);
            bw.WriteShort(m_Up_SwitchData1Struct.Height);
            bw.WriteShort(m_Up_SwitchData1Struct.PartsLibraryID);
            bw.WriteShort(m_Up_SwitchData1Struct.Dummy);
            bw.WriteByte(m_Up_SwitchData1Struct.KindOfOffLibrary);
            bw.WriteByte(m_Up_SwitchData1Struct.KindOfOnLibrary);
            bw.WriteByte(m_Up_SwitchData1Struct.OffLibraryNo);
            bw.WriteByte(m_Up_SwitchData1Struct.OnLibraryNo);

            int iOffLibraryNo = 0;
            int iOnLibraryNo = 0;
            iOffLibraryNo = Convert.ToInt32(m_Up_SwitchData1Struct.OffLibraryNo);
            for (int i = 0; i < iOffLibraryNo; i++)
            {
                bw.WriteByte(m_arrUp_OFFLayerDataSwitchStruct[i].m_byFgColor);
                bw.WriteByte(m_arrUp_OFFLayerDataSwitchStruct[i].m_byBgColor);
                bw.WriteByte(m_arrUp_OFFLayerDataSwitchStruct[i].m_byDummy);
                bw.WriteByte(m_arrUp_OFFLayerDataSwitchStruct[i].m_byPattern);
            }

            iOnLibraryNo = Convert.ToInt32(m_Up_SwitchData1Struct.OnLibraryNo);
            for (int i = 0; i < iOnLibraryNo; i++)
            {
                bw.WriteByte(m_arrUp_ONLayerDataSwitchStruct[i].m_byFgColor);
                bw.WriteByte(m_arrUp_ONLayerDataSwitchStruct[i].m_byBgColor);
                bw.WriteByte(m_arrUp_ONLayerDataSwitchStruct[i].m_byDummy);
                bw.WriteByte(m_arrUp_ONLayerDataSwitchStruct[i].m_byPattern);
            }
        }

        /// <summary>
        /// Same 24-byte Data2 layout as WriteDownSwitchData2Struct, for the Up switch.
        /// </summary>
        protected void WriteUpSwitchData2Struct(BinaryWriterEx bw)
        {
            bw.WriteByte(m_Up_SwitchData2Struct.OffTextColor);
            bw.WriteByte(m_Up_SwitchData2Struct.ArrDummy1[0]);
            bw.WriteByte(m_Up_SwitchData2Struct.ArrDummy1[1]);
            bw.WriteByte(m_Up_SwitchData2Struct.ArrDummy1[2]);
            bw.WriteShort(m_Up_SwitchData2Struct.TextPointX);
            bw.WriteShort(m_Up_SwitchData2Struct.TextPointY);
            bw.WriteByte(m_Up_SwitchData2Struct.Dummy2);
            bw.WriteByte(m_Up_SwitchData2Struct.Dummy3);
            bw.WriteByte(m_Up_SwitchData2Struct.Dummy4);
            bw.WriteByte(m_Up_SwitchData2Struct.Size);
            bw.WriteByte(m_Up_SwitchData2Struct.FontType);
            bw.WriteByte(m_Up_SwitchData2Struct.Style);
            bw.WriteByte(m_Up_SwitchData2Struct.HeightMagnify);
            bw.WriteByte(m_Up_SwitchData2Struct.WidthMagnify);
            bw.WriteByte(m_Up_SwitchData2Struct.ArrDummy5[0]);
            bw.WriteByte(m_Up_SwitchData2Struct.ArrDummy5[1]);
            bw.WriteByte(m_Up_SwitchData2Struct.ArrDummy5[2]);
            bw.WriteByte(m_Up_SwitchData2Struct.ArrDummy5[3]);
            bw.WriteInt(m_Up_SwitchData2Struct.Terminate);
        }
        #endregion
        #region Read
        /// <summary>
        /// Fills the fields in the order WriteData emits them. Range 1 is read before the branch,
        /// so Option bit 0 from this stream, not a value left over in the object, decides whether
        /// the Up or the Down pair is read first.
        /// </summary>
        public override void ReadData(BinaryReaderEx rw)
        {
            //Read PDContact2S data
            base.ReadData(rw);

            // visible data, trigger information
            ReadVisibleTriggerData(ref rw);

            //Read POTENTIOMETER data
            ReadHeaderRangeStruct(rw);

            // The same 3 as in WriteData: the ComplexID and Dummy1 bytes just read, from which the
            // name's 4n alignment is measured.
            int sizeOfDummy = Marshal.SizeOf(m_HeaderRangeStruct.ComplexID) + Marshal.SizeOf(m_HeaderRangeStruct.Dummy1);

            m_sPartsName = rw.Read4nAlignmentString(sizeOfDummy);

            m_sComment = rw.ReadString();

            ReadActionDataRange1Struct(rw);
            // ReadDeviceData returns the device struct, which replaces the default set in the
            // constructor.
            m_InputDeviceStruct = ReadDeviceData(rw);
            ReadActionDataRange2Struct(rw);
            ReadFlangeDataStruct(rw);
            // The layer loops use the counts just read into m_FlangeDataStruct, so
            // ReadFlangeDataStruct has to run first.
            ReadFlangeLayerData(rw);
            ReadActionDataRange3Struct(rw);


            //Version 4.66
            if (BitOperations.GetBitAtPosition(this.m_ActionDataRange1Struct.Option, 0))
            {
                //Set True at POTENTIOMETER_OPTION.OPERATE_DIRECTION
                ReadUpSwitchData1Struct(rw);
                ReadUpSwitchData2Struct(rw);
                ReadDownSwitchData1Struct(rw);
                ReadDownSwitchData2Struct(rw);
            }
            else
            {
                //Set False at POTENTIOMETER_OPTION.OPERATE_DIRECTION
                ReadDownSwitchData1Struct(rw);
                ReadDownSwitchData2Struct(rw);
                ReadUpSwitchData1Struct(rw);
                ReadUpSwitchData2Struct(rw);
            }

            // The trigger header shorts are read back into m_TriggerInfo before ReadTriggerData,
            // mirroring WriteData's order.
            m_TriggerInfo.SizeOfTriggerCondition = rw.ReadShort();
            m_TriggerInfo.Dummy = rw.ReadShort();
            ReadTriggerData(ref rw);

        }


        /// <summary>
        /// Reads the 11 header bytes in write order; PartID and RevisionNo then hold the stream's
        /// values instead of the constructor defaults.
        /// </summary>
        protected void ReadHeaderRangeStruct(BinaryReaderEx rw)
        {
            m_HeaderRangeStruct.HeaderSize = rw.ReadByte();
            m_HeaderRangeStruct.PartID = rw.ReadByte();
            m_HeaderRangeStruct.PartNo = rw.ReadShort();
            m_HeaderRangeStruct.CurrentMode = rw.ReadShort();
            m_HeaderRangeStruct.RevisionNo = rw.ReadShort();
            m_HeaderRangeStruct.ComplexID = rw.ReadShort();
            m_HeaderRangeStruct.Dummy1 = rw.ReadByte();
        }

        /// <summary>
        /// Reads a zero-terminated name, converts its bytes with ConvertByteArrayToString, then
        /// skips the rest of the alignment. The loop consumes the terminator, so the skip is one
        /// byte less than the 4 - ((count + 3) % 4) that GetSize counts after the name.
        /// </summary>
        private string ReadPartName(ref BinaryReaderEx rw)
        {
            string sTitle = string.Empty;
            List<byte> bytes = new List<byte>();

            // Stops at the first 0x00 byte; an empty name consumes only that byte.
            for (byte i = rw.ReadByte(); i != 0x00; i = rw.ReadByte())
            {
                bytes.Add(i);
            }
            sTitle = WindOINV3.CDC.Helper.ConvertByteArrayToString(bytes.ToArray());

            // 4n align. to autowrite text
            int remainTextBytes = 3 - ((bytes.Count + (Marshal.SizeOf(m_HeaderRangeStruct.ComplexID) + Marshal.SizeOf(m_HeaderRangeStruct.Dummy1))) % 4);

            // For a 6-byte name (6 + 3) % 4 = 1, so 3 - 1 = 2 bytes are skipped: 6 + 1 + 2 = 9
            // bytes, the same 6 + 3 GetSize counts. For an empty name (0 + 3) % 4 = 3 and nothing
            // is skipped, so only the terminator is read, matching GetSize's single padding byte.
            for (int i = 0; i < remainTextBytes; i++)
                rw.ReadByte();
            return sTitle;
        }

        /// <summary>
        /// Reads range 1 back, four bytes then Maximum and Minimum as 32-bit ints; the Option read
        /// here drives the switch order in ReadData.
        /// </summary>
        protected virtual void ReadActionDataRange1Struct(BinaryReaderEx rw)
        {
            m_ActionDataRange1Struct.Option = rw.ReadByte();
            m_ActionDataRange1Struct.DataType = rw.ReadByte();
            m_ActionDataRange1Struct.PlateColor = rw.ReadByte();
            m_ActionDataRange1Struct.PasswordGroup = rw.ReadByte();
            m_ActionDataRange1Struct.Maximum = rw.ReadInt32();
            m_ActionDataRange1Struct.Minimum = rw.ReadInt32();
        }

        protected void ReadActionDataRange2Struct(BinaryReaderEx rw)
        {
            m_ActionDataRange2Struct.PlatePoint1X = rw.ReadShort();
            m_ActionDataRange2Struct.PlatePoint1Y = rw.ReadShort();
            m_ActionDataRange2Struct.PlatePoint2X = rw.ReadShort();
            m_ActionDataRange2Struct.PlatePoint2Y = rw.ReadShort();
        }

        /// <summary>
        /// Reads the 16-byte flange block; OffLibraryNo and OnLibraryNo read here become the loop
        /// counts for ReadFlangeLayerData.
        /// </summary>
        protected void ReadFlangeDataStruct(BinaryReaderEx rw)
        {
            m_FlangeDataStruct.StructureSize = rw.ReadByte();
            m_FlangeDataStruct.ArrDummy[0] = rw.ReadByte();
            m_FlangeDataStruct.ArrDummy[1] = rw.ReadByte();
            m_FlangeDataStruct.ArrDummy[2] = rw.ReadByte();
            m_FlangeDataStruct.Width = rw.ReadShort();
            m_FlangeDataStruct.Height = rw.ReadShort();
            m_FlangeDataStruct.PartsLibraryID = rw.ReadShort();
            m_FlangeDataStruct.Dummy = rw.ReadShort();
            m_FlangeDataStruct.KindOfOffLibrary = rw.ReadByte();
            m_FlangeDataStruct.KindOfOnLibrary = rw.ReadByte();
            m_FlangeDataStruct.OffLibraryNo = rw.ReadByte();
            m_FlangeDataStruct.OnLibraryNo = rw.ReadByte();
        }


        /// <summary>
        /// Reads OFF then ON entries, four bytes each, appending to the flange lists. The lists are
        /// not cleared here, so on a newly constructed object they end up exactly OffLibraryNo and
        /// OnLibraryNo long.
        /// </summary>
        protected void ReadFlangeLayerData(BinaryReaderEx rw)
        {
            for (int i = 0; i < m_FlangeDataStruct.OffLibraryNo; i++)
            {
                LAYERDATA_STRUCT tagOffLangeLayerData = new LAYERDATA_STRUCT();
                tagOffLangeLayerData.m_byFgColor = rw.ReadByte();
                tagOffLangeLayerData.m_byBgColor = rw.ReadByte();
                tagOffLangeLayerData.m_byDummy = rw.ReadByte();
                tagOffLangeLayerData.m_byPattern = rw.ReadByte();
                m_arrOFFLayerDataFlangeStruct.Add(tagOffLangeLayerData);
            }

            for (int i = 0; i < m_FlangeDataStruct.OnLibraryNo; i++)
            {
                LAYERDATA_STRUCT tagOnLangeLayerData = new LAYERDATA_STRUCT();
                tagOnLangeLayerData.m_byFgColor = rw.ReadByte();
                tagOnLangeLayerData.m_byBgColor = rw.ReadByte();
                tagOnLangeLayerData.m_byDummy = rw.ReadByte();
                tagOnLangeLayerData.m_byPattern = rw.ReadByte();
                m_arrONLayerDataFlangeStruct.Add(tagOnLangeLayerData);
            }
        }


        /// <summary>
        /// Reads range 3; its LayerFlg is what GetLayerOrder reports afterwards.
        /// </summary>
        protected void ReadActionDataRange3Struct(BinaryReaderEx rw)
        {
            m_ActionDataRange3Struct.SlideColor = rw.ReadByte();
            m_ActionDataRange3Struct.Dummy1 = rw.ReadByte();
            m_ActionDataRange3Struct.BehaviorDisplay = rw.ReadByte();
            m_ActionDataRange3Struct.LayerFlg = rw.ReadByte();
        }

        /// <summary>
        /// Reads the Down switch's 32-byte Data1 block, then OffLibraryNo OFF and OnLibraryNo ON
        /// entries into the Down lists, using the counts read earlier in this same call.
        /// </summary>
        protected void ReadDownSwitchData1Struct(BinaryReaderEx rw)
        {
            m_Down_SwitchData1Struct.StructureSize = rw.ReadByte();
            m_Down_SwitchData1Struct.ArrDummy1[0] = rw.ReadByte();
            m_Down_SwitchData1Struct.ArrDummy1[1] = rw.ReadByte();
            m_Down_SwitchData1Struct.ArrDummy1[2] = rw.ReadByte();

            m_Down_SwitchData1Struct.SwitchPoint1X_xs = rw.ReadShort();
            m_Down_SwitchData1Struct.SwitchPoint1Y_ys = rw.ReadShort();
            m_Down_SwitchData1Struct.SwitchPoint2X = rw.ReadShort();
            m_Down_SwitchData1Struct.SwitchPoint2Y = rw.ReadShort();
            m_Down_SwitchData1Struct.SwitchPoint1X_dx = rw.ReadShort();
            m_Down_SwitchData1Struct.SwitchPoint1Y_dy = rw.ReadShort();
            m_Down_SwitchData1Struct.SwitchID = rw.ReadByte();
            m_Down_SwitchData1Struct.ArrDummy2[0] = rw.ReadByte();
            m_Down_SwitchData1Struct.ArrDummy2[1] = rw.ReadByte();
            m_Down_SwitchData1Struct.ArrDummy2[2] = rw.ReadByte();
            m_Down_SwitchData1Struct.Width = rw.ReadShort();
            m_Down_SwitchData1Struct.Height = rw.ReadShort();
            m_Down_SwitchData1Struct.PartsLibraryID = rw.ReadShort();
            m_Down_SwitchData1Struct.Dummy = rw.ReadShort();
            m_Down_SwitchData1Struct.KindOfOffLibrary = rw.ReadByte();
            m_Down_SwitchData1Struct.KindOfOnLibrary = rw.ReadByte();
            m_Down_SwitchData1Struct.OffLibraryNo = rw.ReadByte();
            m_Down_SwitchData1Struct.OnLibraryNo = rw.ReadByte();

            // The count is a byte, so at most 255 OFF entries, 1020 bytes, can follow.
            for (int i = 0; i < m_Down_SwitchData1Struct.OffLibraryNo; i++)
            {
                LAYERDATA_STRUCT tagOffSwitchLayerData = new LAYERDATA_STRUCT();
                tagOffSwitchLayerData.m_byFgColor = rw.ReadByte();
                tagOffSwitchLayerData.m_byBgColor = rw.ReadByte();
                tagOffSwitchLayerData.m_byDummy = rw.ReadByte();
                tagOffSwitchLayerData.m_byPattern = rw.ReadByte();
                m_arrDown_OFFLayerDataSwitchStruct.Add(tagOffSwitchLayerData);
            }
            for (int i = 0; i < m_Down_SwitchData1Struct.OnLibraryNo; i++)
            {
                LAYERDATA_STRUCT tagOnSwitchLayerData = new LAYERDATA_STRUCT();
                tagOnSwitchLayerData.m_byFgColor = rw.ReadByte();
                tagOnSwitchLayerData.m_byBgColor = rw.ReadByte();
                tagOnSwitchLayerData.m_byDummy = rw.ReadByte();
                tagOnSwitchLayerData.m_byPattern = rw.ReadByte();
                m_arrDown_ONLayerDataSwitchStruct.Add(tagOnSwitchLayerData);
            }
        }

        /// <summary>
        /// Reads the Down switch's 24-byte Data2 block in write order.
        /// </summary>
        protected void ReadDownSwitchData2Struct(BinaryReaderEx rw)
        {
            m_Down_SwitchData2Struct.OffTextColor = rw.ReadByte();
            m_Down_SwitchData2Struct.ArrDummy1[0] = rw.ReadByte();
            m_Down_SwitchData2Struct.ArrDummy1[1] = rw.ReadByte();
            m_Down_SwitchData2Struct.ArrDummy1[2] = rw.ReadByte();
            m_Down_SwitchData2Struct.TextPointX = rw.ReadShort();
            m_Down_SwitchData2Struct.TextPointY = rw.ReadShort();
            m_Down_SwitchData2Struct.Dummy2 = rw.ReadByte();
            m_Down_SwitchData2Struct.Dummy3 = rw.ReadByte();
            m_Down_SwitchData2Struct.Dummy4 = rw.ReadByte();
            m_Down_SwitchData2Struct.Size = rw.ReadByte();
            m_Down_SwitchData2Struct.FontType = rw.ReadByte();
            m_Down_SwitchData2Struct.Style = rw.ReadByte();
            m_Down_SwitchData2Struct.HeightMagnify = rw.ReadByte();
            m_Down_SwitchData2Struct.WidthMagnify = rw.ReadByte();
            m_Down_SwitchData2Struct.ArrDummy5[0] = rw.ReadByte();
            m_Down_SwitchData2Struct.ArrDummy5[1] = rw.ReadByte();
            m_Down_SwitchData2Struct.ArrDummy5[2] = rw.ReadByte();
            m_Down_SwitchData2Struct.ArrDummy5[3] = rw.ReadByte();
            m_Down_SwitchData2Struct.Terminate = rw.ReadInt32();
        }


        /// <summary>
        /// Up-switch counterpart of ReadDownSwitchData1Struct, filling m_Up_SwitchData1Struct and
        /// the two Up lists.
        /// </summary>
        protected void ReadUpSwitchData1Struct(BinaryReaderEx rw)
        {
            m_Up_SwitchData1Struct.StructureSize = rw.ReadByte();
            m_Up_SwitchData1Struct.ArrDummy1[0] = rw.ReadByte();
            m_Up_SwitchData1Struct.ArrDummy1[1] = rw.ReadByte();
            m_Up_SwitchData1Struct.ArrDummy1[2] = rw.ReadByte();
            m_Up_SwitchData1Struct.SwitchPoint1X_xs = rw.ReadShort();
            m_Up_SwitchData1Struct.SwitchPoint1Y_ys = rw.ReadShort();
            m_Up_SwitchData1Struct.SwitchPoint2X = rw.ReadShort();
            m_Up_SwitchData1Struct.SwitchPoint2Y = rw.ReadShort();
            m_Up_SwitchData1Struct.SwitchPoint1X_dx = rw.ReadShort();
            m_Up_SwitchData1Struct.SwitchPoint1Y_dy = rw.ReadShort();
            m_Up_SwitchData1Struct.SwitchID = rw.ReadByte();
            m_Up_SwitchData1Struct.ArrDummy2[0] = rw.ReadByte();
            m_Up_SwitchData1Struct.ArrDummy2[1] = rw.ReadByte();
            m_Up_SwitchData1Struct.ArrDummy2[2] = rw.ReadByte();
            m_Up_SwitchData1Struct.Width = rw.ReadShort();
            m_Up_SwitchData1Struct.Height = rw.ReadShort();
            m_Up_SwitchData1Struct.PartsLibraryID = rw.ReadShort();
            m_Up_SwitchData1Struct.Dummy = rw.ReadShort();
            m_Up_SwitchData1Struct.KindOfOffLibrary = rw.ReadByte();
            m_Up_SwitchData1Struct.KindOfOnLibrary = rw.ReadByte();
            m_Up_SwitchData1Struct.OffLibraryNo = rw.ReadByte();
            m_Up_SwitchData1Struct.OnLibraryNo = rw.ReadByte();

            for (int i = 0; i < m_Up_SwitchData1Struct.OffLibraryNo; i++)
            {
                LAYERDATA_STRUCT tagOffSwitchLayerData = new LAYERDATA_STRUCT();
                tagOffSwitchLayerData.m_byFgColor = rw.ReadByte();
                tagOffSwitchLayerData.m_byBgColor = rw.ReadByte();
                tagOffSwitchLayerData.m_byDummy = rw.ReadByte();
                tagOffSwitchLayerData.m_byPattern = rw.ReadByte();
                m_arrUp_OFFLayerDataSwitchStruct.Add(tagOffSwitchLayerData);
            }
            for (int i = 0; i < m_Up_SwitchData1Struct.OnLibraryNo; i++)
            {
                LAYERDATA_STRUCT tagOnSwitchLayerData = new LAYERDATA_STRUCT();
                tagOnSwitchLayerData.m_byFgColor = rw.ReadByte();
                tagOnSwitchLayerData.m_byBgColor = rw.ReadByte();
                tagOnSwitchLayerData.m_byDummy = rw.ReadByte();
                tagOnSwitchLayerData.m_byPattern = rw.ReadByte();
                m_arrUp_ONLayerDataSwitchStruct.Add(tagOnSwitchLayerData);
            }
        }

        /// <summary>
        /// Up-switch counterpart of ReadDownSwitchData2Struct.
        /// </summary>
        protected void ReadUpSwitchData2Struct(BinaryReaderEx rw)
        {
            m_Up_SwitchData2Struct.OffTextColor = rw.ReadByte();
            m_Up_SwitchData2Struct.ArrDummy1[0] = rw.ReadByte();
            m_Up_SwitchData2Struct.ArrDummy1[1] = rw.ReadByte();
            m_Up_SwitchData2Struct.ArrDummy1[2] = rw.ReadByte();
            m_Up_SwitchData2Struct.TextPointX = rw.ReadShort();
            m_Up_SwitchData2Struct.TextPointY = rw.ReadShort();
            m_Up_SwitchData2Struct.Dummy2 = rw.ReadByte();
            m_Up_SwitchData2Struct.Dummy3 = rw.ReadByte();
            m_Up_SwitchData2Struct.Dummy4 = rw.ReadByte();
            m_Up_SwitchData2Struct.Size = rw.ReadByte();
            m_Up_SwitchData2Struct.FontType = rw.ReadByte();
            m_Up_SwitchData2Struct.Style = rw.ReadByte();
            m_Up_SwitchData2Struct.HeightMagnify = rw.ReadByte();
            m_Up_SwitchData2Struct.WidthMagnify = rw.ReadByte();
            m_Up_SwitchData2Struct.ArrDummy5[0] = rw.ReadByte();
            m_Up_SwitchData2Struct.ArrDummy5[1] = rw.ReadByte();
            m_Up_SwitchData2Struct.ArrDummy5[2] = rw.ReadByte();
            m_Up_SwitchData2Struct.ArrDummy5[3] = rw.ReadByte();
            m_Up_SwitchData2Struct.Terminate = rw.ReadInt32();
        }
        #endregion

        #region GetSize
        /// <summary>
        /// Totals the fixed Data1 layout: 1 + 3 + 6 × 2 + 1 + 3 + 4 × 2 + 4 × 1 = 32 bytes. The
        /// literal 3s stand for ArrDummy1 and ArrDummy2 and match the three bytes written for each;
        /// layer entries are not included.
        /// </summary>
        private byte GetSizeofSwitchData1Struct(SWITCH_DATA1_STRUCT SwitchData1Struct)
        {
            return (byte)(Marshal.SizeOf(SwitchData1Struct.StructureSize) + 3 + Marshal.SizeOf(SwitchData1Struct.SwitchPoint1X_xs) + Marshal.SizeOf(SwitchData1Struct.SwitchPoint1Y_ys) + Marshal.SizeOf(SwitchData1Struct.SwitchPoint2X) + Marshal.SizeOf(SwitchData1Struct.SwitchPoint2Y) + Marshal.SizeOf(SwitchData1Struct.SwitchPoint1X_dx) + Marshal.SizeOf(SwitchData1Struct.SwitchPoint1Y_dy) + Marshal.SizeOf(SwitchData1Struct.SwitchID) + 3 + Marshal.SizeOf(SwitchData1Struct.Width) + Marshal.SizeOf(SwitchData1Struct.Height) + Marshal.SizeOf(SwitchData1Struct.PartsLibraryID) + Marshal.SizeOf(SwitchData1Struct.Dummy) + Marshal.SizeOf(SwitchData1Struct.KindOfOffLibrary) + Marshal.SizeOf(SwitchData1Struct.KindOfOnLibrary) + Marshal.SizeOf(SwitchData1Struct.OffLibraryNo) + Marshal.SizeOf(SwitchData1Struct.OnLibraryNo));
        }

        /// <summary>
        /// Totals the fixed Data2 layout: 1 + 3 + 2 + 2 + 8 × 1 + 4 + 4 = 24 bytes, with ArrDummy1
        /// and ArrDummy5 counted as the literals 3 and 4.
        /// </summary>
        private byte GetSizeofSwitchData2Struct(SWITCH_DATA2_STRUCT SwitchData2Struct)
        {
            return (byte)(Marshal.SizeOf(SwitchData2Struct.OffTextColor) + 3 + Marshal.SizeOf(SwitchData2Struct.TextPointX) + Marshal.SizeOf(SwitchData2Struct.TextPointY) + Marshal.SizeOf(SwitchData2Struct.Dummy2) + Marshal.SizeOf(SwitchData2Struct.Dummy3) + Marshal.SizeOf(SwitchData2Struct.Dummy4) + Marshal.SizeOf(SwitchData2Struct.Size) + Marshal.SizeOf(SwitchData2Struct.FontType) + Marshal.SizeOf(SwitchData2Struct.Style) + Marshal.SizeOf(SwitchData2Struct.HeightMagnify) + Marshal.SizeOf(SwitchData2Struct.WidthMagnify) + 4 + Marshal.SizeOf(SwitchData2Struct.Terminate));
        }

        /// <summary>
        /// Flange block size: 1 + 3 + 4 × 2 + 4 × 1 = 16 bytes; its layer entries are added
        /// separately in GetSize.
        /// </summary>
        private byte GetSizeofFlangeDataStruct()
        {
            return (byte)(Marshal.SizeOf(m_FlangeDataStruct.StructureSize) + 3/*m_FlangeDataStruct.ArrDummy*/ + Marshal.SizeOf(m_FlangeDataStruct.Width) + Marshal.SizeOf(m_FlangeDataStruct.Height) + Marshal.SizeOf(m_FlangeDataStruct.PartsLibraryID) + Marshal.SizeOf(m_FlangeDataStruct.Dummy) + Marshal.SizeOf(m_FlangeDataStruct.KindOfOffLibrary) + Marshal.SizeOf(m_FlangeDataStruct.KindOfOnLibrary) + Marshal.SizeOf(m_FlangeDataStruct.OffLibraryNo) + Marshal.SizeOf(m_FlangeDataStruct.OnLibraryNo));
        }

        /// <summary>
        /// Range 1 size: 4 × 1 + 2 × 4 = 12 bytes, kept virtual alongside the range 1 read and
        /// write.
        /// </summary>
        protected virtual byte GetSizeofActionDataRange1Struct()
        {
            return (byte)(Marshal.SizeOf(m_ActionDataRange1Struct.Option) + Marshal.SizeOf(m_ActionDataRange1Struct.DataType) + Marshal.SizeOf(m_ActionDataRange1Struct.PlateColor) + Marshal.SizeOf(m_ActionDataRange1Struct.PasswordGroup) + Marshal.SizeOf(m_ActionDataRange1Struct.Maximum) + Marshal.SizeOf(m_ActionDataRange1Struct.Minimum));
        }

        /// <summary>
        /// Header size 1 + 1 + 4 × 2 + 1 = 11; the trailing literal 1 stands for Dummy1.
        /// </summary>
        private byte GetSizeofHeaderRangeStruct()
        {
            return (byte)(Marshal.SizeOf(m_HeaderRangeStruct.HeaderSize) + Marshal.SizeOf(m_HeaderRangeStruct.PartID) + Marshal.SizeOf(m_HeaderRangeStruct.PartNo) + Marshal.SizeOf(m_HeaderRangeStruct.CurrentMode) + Marshal.SizeOf(m_HeaderRangeStruct.RevisionNo) + Marshal.SizeOf(m_HeaderRangeStruct.ComplexID) + 1);
        }

        private byte GetSizeofActionDataRange2Struct()
        {
            return (byte)(Marshal.SizeOf(m_ActionDataRange2Struct.PlatePoint1X) + Marshal.SizeOf(m_ActionDataRange2Struct.PlatePoint1Y) + Marshal.SizeOf(m_ActionDataRange2Struct.PlatePoint2X) + Marshal.SizeOf(m_ActionDataRange2Struct.PlatePoint2Y));
        }

        /// <summary>
        /// Range 3 size 4; the two literal 1s stand for Dummy1 and LayerFlg.
        /// </summary>
        private byte GetSizeofActionDataRange3Struct()
        {
            return (byte)(Marshal.SizeOf(m_ActionDataRange3Struct.SlideColor) + 1 + Marshal.SizeOf(m_ActionDataRange3Struct.BehaviorDisplay) + 1);
        }
        #endregion

        /// <summary>
        /// Adds up the bytes WriteData emits, block by block in the same order, starting from
        /// base.GetSize(); the sum is built as long and cast back to uint. Layer entries are
        /// counted from the OffLibraryNo and OnLibraryNo bytes, not from list lengths, which
        /// matches what the write loops emit.
        /// </summary>
        public override uint GetSize()
        {
            int iPartNameSize = 0;
            iPartNameSize = WindOINV3.CDC.Helper.GetByteCount(m_sPartsName);
            // Padding is 4 - ((bytes + 3) % 4), always 1 to 4 bytes: a 4-byte name gives (4 + 3) %
            // 4 = 3, so 1 byte, and a 5-byte name gives 0, so 4 bytes. Either way name, padding
            // and the header's three trailing bytes fill whole 4-byte units (8 and 12).
            int remainTextBytes = 4 - ((iPartNameSize + (Marshal.SizeOf(m_HeaderRangeStruct.ComplexID) + Marshal.SizeOf(m_HeaderRangeStruct.Dummy1))) % 4);

            // Used only for Marshal.SizeOf, the per-entry size applied to every layer list.
            LAYERDATA_STRUCT port = new LAYERDATA_STRUCT();

            // Down switch total: 32 + 24 + entries × per-entry size; with 2 OFF and 1 ON four-byte
            // entries that is 56 + 12 = 68 bytes.
            int iSwitch1Size = GetSizeofSwitchData1Struct(m_Down_SwitchData1Struct) + GetSizeofSwitchData2Struct(m_Down_SwitchData2Struct) + m_Down_SwitchData1Struct.OffLibraryNo * Marshal.SizeOf(port) + m_Down_SwitchData1Struct.OnLibraryNo * Marshal.SizeOf(port);

            // Up switch total, computed the same way; both totals are added whichever pair Option
            // bit 0 puts first.
            int iSwitch2Size = GetSizeofSwitchData1Struct(m_Up_SwitchData1Struct) + GetSizeofSwitchData2Struct(m_Up_SwitchData2Struct) + m_Up_SwitchData1Struct.OffLibraryNo * Marshal.SizeOf(port) + m_Up_SwitchData1Struct.OnLibraryNo * Marshal.SizeOf(port);

            // version 5.26 object width/height
            return (uint)((long)base.GetSize() +
                GetTriggerObjectSize() +
                GetVisibleTriggerObjectSize() +
                GetSizeofHeaderRangeStruct() +
                iPartNameSize +
                remainTextBytes +
                WindOINV3.CDC.Helper.Get4nAlignedTextLength(this.m_sComment) +
                GetSizeofActionDataRange1Struct() +
                Marshal.SizeOf(m_InputDeviceStruct) +
                GetSizeofActionDataRange2Struct() +
                GetSizeofFlangeDataStruct() +
                m_FlangeDataStruct.OffLibraryNo * Marshal.SizeOf(port) +
                m_FlangeDataStruct.OnLibraryNo * Marshal.SizeOf(port) +
                GetSizeofActionDataRange3Struct() +
                iSwitch1Size +
                iSwitch2Size + Marshal.SizeOf(this.m_TriggerInfo));
        }

        public override string GetEntityType()
        {
            return "POTENTIOMETER";
        }

        /// <summary>
        /// Boundaries are computed from the current fields and not tracked, so they are out of date
        /// after m_ptLeftTop or the blocks change until this runs again.
        /// </summary>
        public override void UpdateComponentBoundary()
        {
            componentBoundary.StartPoint = new System.Drawing.Point(m_ptLeftTop.X, m_ptLeftTop.Y);
            // The end point is inclusive, hence the - 1: left-top (10, 20) with a flange width of
            // 100 and height of 30 gives end (109, 49).
            componentBoundary.EndPoint = new System.Drawing.Point(m_ptLeftTop.X + m_FlangeDataStruct.Width - 1, m_ptLeftTop.Y + m_FlangeDataStruct.Height - 1); // version 5.26

            // init list
            subComponentBoundaryList = new List<ComponentBoundary>();

            // The list is replaced on every call, and the Down switch is always added before the
            // Up switch whatever the stream order, so index 0 is Down and index 1 is Up. Each
            // rectangle runs from the _dx/_dy offset to the Point2 offset, both shifted by
            // m_ptLeftTop.
            subComponentBoundaryList.Add(new ComponentBoundary
            {
                StartPoint = new System.Drawing.Point(m_Down_SwitchData1Struct.SwitchPoint1X_dx + m_ptLeftTop.X, m_Down_SwitchData1Struct.SwitchPoint1Y_dy + m_ptLeftTop.Y),
                EndPoint = new System.Drawing.Point(m_Down_SwitchData1Struct.SwitchPoint2X + m_ptLeftTop.X, m_Down_SwitchData1Struct.SwitchPoint2Y + m_ptLeftTop.Y)
            });

            subComponentBoundaryList.Add(new ComponentBoundary
            {
                StartPoint = new System.Drawing.Point(m_Up_SwitchData1Struct.SwitchPoint1X_dx + m_ptLeftTop.X, m_Up_SwitchData1Struct.SwitchPoint1Y_dy + m_ptLeftTop.Y),
                EndPoint = new System.Drawing.Point(m_Up_SwitchData1Struct.SwitchPoint2X + m_ptLeftTop.X, m_Up_SwitchData1Struct.SwitchPoint2Y + m_ptLeftTop.Y)
            });
        }

        /// <summary>
        /// Stores the enum value as the LayerFlg byte that WriteActionDataRange3Struct writes;
        /// GetLayerOrder casts it back, so only values that fit in a byte round-trip.
        /// </summary>
        public override void UpdateLayerOrder(LayerOrderFrontBackBase layer)
        {
            m_ActionDataRange3Struct.LayerFlg = (byte)layer;
        }

        public override LayerOrderFrontBackBase GetLayerOrder()
        {
            return (LayerOrderFrontBackBase)m_ActionDataRange3Struct.LayerFlg;
        }

        /// <summary>
        /// Passes 23, the same value HEADER_RANGE_STRUCT's constructor puts in PartID, together
        /// with the header's PartNo, and marks the part visible.
        /// </summary>
        public override void SetPartsLinkData(ref PartsLinkDataSOBase partsLinkData, uint partsDataPtr)
        {
            base.SetPartsLinkData(ref partsLinkData, partsDataPtr, 23, m_HeaderRangeStruct.PartNo, isVisible: true);
        }

        /// <summary>
        /// CurrentMode lives in the header, so the new value goes out with the next
        /// WriteHeaderRangeStruct.
        /// </summary>
        public override void SetCurrentMode(short currentMode)
        {
            m_HeaderRangeStruct.CurrentMode = currentMode;
        }

        #region Struct declaration
        /// <summary>
        /// Header layout, 11 bytes as streamed. The field order mirrors the write order, but the
        /// serializers handle it field by field instead of marshaling the struct as a whole.
        /// </summary>
        public struct HEADER_RANGE_STRUCT
        {
            public byte HeaderSize;
            public byte PartID;
            public short PartNo;
            public short CurrentMode;
            public short RevisionNo;
            public short ComplexID;
            public byte Dummy1;

            /// <summary>
            /// The bool argument is not used; it only gives the struct a constructor that can set
            /// defaults.
            /// </summary>
            public HEADER_RANGE_STRUCT(bool dummy)
            {
                this.HeaderSize = 0x00;
                this.PartID = (byte)23;
                this.PartNo = 0;
                this.CurrentMode = 0;
                this.RevisionNo = 0x0A;
                this.ComplexID = 0;
                this.Dummy1 = 0;
            }
        }

        /// <summary>
        /// Range 1 as handled by the virtual read, write and size methods: Option, DataType,
        /// PlateColor and PasswordGroup bytes, then Maximum and Minimum ints.
        /// </summary>
        public struct ACTION_DATA_RANGE1_STRUCT
        {
            public byte Option;
            public byte DataType;
            public byte PlateColor;
            public byte PasswordGroup;
            public int Maximum;
            public int Minimum;

            public ACTION_DATA_RANGE1_STRUCT(bool dummy)
            {
                this.Option = 0;
                this.DataType = 0;
                this.PlateColor = 0;
                this.PasswordGroup = 0;
                this.Maximum = 0;
                this.Minimum = 0;
            }
        }

        /// <summary>
        /// Variant of range 1 in which the PasswordGroup byte becomes a Dummy byte followed by two
        /// ushort groups; written field by field it spans 16 bytes instead of 12, so
        /// GetSizeofActionDataRange1Struct would have to change with it.
        /// </summary>
        public struct ACTION_DATA_RANGE1_STRUCT_NEW
        {
            public byte Option;
            public byte DataType;
            public byte PlateColor;
            public byte Dummy;
            public ushort PasswordGroupDisplay;
            public ushort PasswordGroupInput;
            public int Maximum;
            public int Minimum;

            public ACTION_DATA_RANGE1_STRUCT_NEW(bool dummy)
            {
                this.Option = 0;
                this.DataType = 0;
                this.PlateColor = 0;
                this.Dummy = 0;
                this.PasswordGroupDisplay = 0;
                this.PasswordGroupInput = 0;
                this.Maximum = 0;
                this.Minimum = 0;
            }
        }

        /// <summary>
        /// ArrDummy is an array inside a value type, so copying this struct copies the array
        /// reference, and both copies share the same three bytes.
        /// </summary>
        public struct FLANGE_DATA_STRUCT
        {
            public byte StructureSize;
            public byte[] ArrDummy;
            public short Width;
            public short Height;
            public short PartsLibraryID;
            public short Dummy;
            public byte KindOfOffLibrary;
            public byte KindOfOnLibrary;
            public byte OffLibraryNo;
            public byte OnLibraryNo;

            public FLANGE_DATA_STRUCT(bool dummy)
            {
                this.StructureSize = 0;
                this.ArrDummy = new byte[3];
                this.Width = 0;
                this.Height = 0;
                this.PartsLibraryID = 0;
                this.Dummy = 0;
                this.KindOfOffLibrary = 1;
                this.KindOfOnLibrary = 1;
                this.OffLibraryNo = 0;
                this.OnLibraryNo = 0;
            }
        }

        public struct ACTION_DATA_RANGE2_STRUCT
        {
            public short PlatePoint1X;
            public short PlatePoint1Y;
            public short PlatePoint2X;
            public short PlatePoint2Y;

            public ACTION_DATA_RANGE2_STRUCT(bool dummy)
            {
                this.PlatePoint1X = 0;
                this.PlatePoint1Y = 0;
                this.PlatePoint2X = 0;
                this.PlatePoint2Y = 0;
            }
        }

        public struct ACTION_DATA_RANGE3_STRUCT
        {
            public byte SlideColor;
            public byte Dummy1;
            public byte BehaviorDisplay;
            /// <summary>
            /// LayerFlg is the byte behind GetLayerOrder and UpdateLayerOrder.
            /// </summary>
            public byte LayerFlg;

            public ACTION_DATA_RANGE3_STRUCT(bool dummy)
            {
                this.SlideColor = 0;
                this.Dummy1 = 0;
                this.BehaviorDisplay = 2;
                this.LayerFlg = 0;
            }
        }

        /// <summary>
        /// Switch Data1 layout, 32 bytes as streamed, shared by the Down and Up switches; its
        /// OffLibraryNo and OnLibraryNo set how many layer entries follow the block.
        /// </summary>
        public struct SWITCH_DATA1_STRUCT
        {
            public byte StructureSize;
            public byte[] ArrDummy1;
            public short SwitchPoint1X_xs;
            public short SwitchPoint1Y_ys;
            public short SwitchPoint2X;
            public short SwitchPoint2Y;
            public short SwitchPoint1X_dx;
            public short SwitchPoint1Y_dy;
            public byte SwitchID;
            public byte[] ArrDummy2;
            public short Width;
            public short Height;
            public short PartsLibraryID;
            public short Dummy;
            public byte KindOfOffLibrary;
            public byte KindOfOnLibrary;
            public byte OffLibraryNo;
            public byte OnLibraryNo;

            /// <summary>
            /// Allocates both three-byte arrays the serializers index at 0 to 2; KindOfOffLibrary
            /// and KindOfOnLibrary default to 1, as in FLANGE_DATA_STRUCT.
            /// </summary>
            public SWITCH_DATA1_STRUCT(bool dummy)
            {
                this.StructureSize = 0;
                this.ArrDummy1 = new byte[3];
                this.SwitchPoint1X_xs = 0;
                this.SwitchPoint1Y_ys = 0;
                this.SwitchPoint2X = 0;
                this.SwitchPoint2Y = 0;
                this.SwitchPoint1X_dx = 0;
                this.SwitchPoint1Y_dy = 0;
                this.SwitchID = 0;
                this.ArrDummy2 = new byte[3];
                this.Width = 0;
                this.Height = 0;
                this.PartsLibraryID = 0;
                this.OffLibraryNo = 0;
                this.OnLibraryNo = 0;
                this.Dummy = 0;
                this.KindOfOffLibrary = 1;
                this.KindOfOnLibrary = 1;
            }
        }

        /// <summary>
        /// Switch Data2 layout, 24 bytes as streamed, holding the switch's text point and font
        /// settings.
        /// </summary>
        public struct SWITCH_DATA2_STRUCT
        {
            public byte OffTextColor;
            public byte[] ArrDummy1;
            public short TextPointX;
            public short TextPointY;
            public byte Dummy2;
            public byte Dummy3;
            public byte Dummy4;
            public byte Size;
            public byte FontType;
            public byte Style;
            public byte HeightMagnify;
            public byte WidthMagnify;
            public byte[] ArrDummy5;
            public int Terminate;

            /// <summary>
            /// ArrDummy1 gets three bytes and ArrDummy5 four, the counts the Write and Read methods
            /// index.
            /// </summary>
            public SWITCH_DATA2_STRUCT(bool dummy)
            {
                this.OffTextColor = 0;
                this.ArrDummy1 = new byte[3];
                this.TextPointX = 0;
                this.TextPointY = 0;
                this.Dummy2 = 0;
                this.Dummy3 = 0;
                this.Dummy4 = 0;
                this.Size = 0;
                this.FontType = 0;
                this.Style = 0;
                this.HeightMagnify = 0;
                this.WidthMagnify = 0;
                this.ArrDummy5 = new byte[4];
                this.Terminate = 0;
            }
        }

        public struct LIB_SCREEN_GROUP_DATA_STRUCT
        {
            public int DisplayGroup;
            public int InputGroup;

            public LIB_SCREEN_GROUP_DATA_STRUCT(bool dummy)
            {
                this.DisplayGroup = 0;
                this.InputGroup = 0;
            }
        }
        #endregion
    }
}
