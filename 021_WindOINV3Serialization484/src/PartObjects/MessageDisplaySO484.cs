/*
 * Reads a message display part's appearance range from a version 484 stream and works out where
 * that range sits in the converted layout. The general action range is not read at all. The
 * appearance reader fills in defaults, then reads the colors, scroll speed, plate corners and two
 * devices. It splits the flag byte into blink and color-change settings and then recomputes
 * appearanceDataRangePointer.
 */
using WindOINV3.Serialization484.Tools;

using WindOINV3.Common;
using System.Runtime.InteropServices;
using WindOINV3.Common.HelperClasses;
using WindLDR.Globals.Constants;
using WindLDR.Globals.Functions;
using WindOINV3.CDC;
using WindOINV3.RepManager.RepresentationClasses;
using WindOINV4.VersionUpBase.PartObjects;

namespace WindOINV3.Serialization484.PartObjects
{
    public class MessageDisplaySO484 : MessageDisplaySOBase
    {
        public MessageDisplaySO484()
        {
        }

        /// <summary>
        /// Consumes no bytes, so the stream position and the general struct are left as they were.
        /// </summary>
        protected override void ReadActionDataRangeGeneralStruct(ref BinaryReaderEx rw)
        {

        }

        protected override void ReadAppearanceDataRangeStruct(ref BinaryReaderEx br)
        {
            // Defaults go in first, so every field not read below keeps its default value.
            ScreenHelper.SetDefaultAppearanceDataRangeStructForVersionUp484(actionDataRangeStruct.kindOFFLibrary, ref appearanceDataRangeStruct);

            byte color = br.ReadByte();
            appearanceDataRangeStruct.blinkTextColor = br.ReadByte();
            appearanceDataRangeStruct.blinkPlateColor = br.ReadByte();
            appearanceDataRangeStruct.speedOfScroll = br.ReadByte();
            appearanceDataRangeStruct.platePoint1X = br.ReadShort();
            appearanceDataRangeStruct.platePoint1Y = br.ReadShort();
            appearanceDataRangeStruct.platePoint2X = br.ReadShort();
            appearanceDataRangeStruct.platePoint2Y = br.ReadShort();
            appearanceDataRangeStruct.colorDevice = ReadDeviceData(br);
            appearanceDataRangeStruct.blinkTriggerDevice = ReadDeviceData(br);

            // Bit 0 of the flag byte enables blinking; bit 1 drives both enableChangeColor and bit
            // 1 of enableChangeColorDevice.
            appearanceDataRangeStruct.enableBlink = (byte)(BitOperations.GetBitAtPosition(color, 0) ? 1 : 0);
            BitOperations.SetBitAtPosition(ref appearanceDataRangeStruct.enableChangeColorDevice, 1, BitOperations.GetBitAtPosition(color, 1));
            actionDataRangeStruct.layerFlg = 0;
            appearanceDataRangeStruct.enableChangeColor = (byte)(BitOperations.GetBitAtPosition(color, 1) ? 1 : 0);

            // Needs sMessage and messageEncoding to be set before this runs.
            int nTextSize = messageEncoding.GetByteCount(sMessage);
            nTextSize = Helper.Get4nAlignedTextLength(nTextSize);

            LayerDataCDC.LAYERDATA_STRUCT layerDataStruct = new LayerDataCDC.LAYERDATA_STRUCT();
            // Offset is header plus general struct plus action range, plus one LAYERDATA_STRUCT
            // per OFF and per ON library, plus 12 bytes per variable string, plus the aligned
            // text; for instance 1 OFF, 1 ON and 2 strings add two struct sizes plus 24.
            actionDataRangeGeneralStruct.appearanceDataRangePointer = headerRangeStruct.headerSize + Marshal.SizeOf<ACTIONDATARANGE_GENERAL_STRUCT>(actionDataRangeGeneralStruct) + GetActionDataRangeSize()
            + actionDataRangeStruct.offLibraryNo * Marshal.SizeOf<LayerDataCDC.LAYERDATA_STRUCT>(layerDataStruct) + actionDataRangeStruct.onLibraryNo * Marshal.SizeOf<LayerDataCDC.LAYERDATA_STRUCT>(layerDataStruct)
            + actionDataRangeStruct.variableStringNo * 12 + nTextSize;
        }
    }
}
