/*
 * Serializes the third primary data block of a character input part in the newer layout, whose two
 * password group IDs are stored as separate 16-bit values, while still reading data saved before
 * 1.8.0. The choice between old and new handling depends on a version number captured once when
 * the object is built. Reads fill primaryDataRange3StructNew, writes always emit the new six-field
 * layout, and the pointer and size calculations count the new struct's size.
 */
using System.Runtime.InteropServices;
using WindOINV3.Common;
using WindOINV3.Common.Enums;
using WindOINV3.RepManager.RepresentationClasses;
using HelperClasses = WindOINV3.Common.HelperClasses;
using static WindOINV4.VersionUpBase.PartObjects.CharacterInputSOBase;

namespace WindOINV4.VersionUpBase.PartObjects
{
    public class CharacterInputSOBaseV180 : CharacterInputSOBase
    {
        protected PRIMARYDATARANGE3_STRUCT_NEW primaryDataRange3StructNew;

        /// <summary>
        /// Holds the version in effect at construction, so the serialization manager's version must
        /// be set before this object is created; later changes to it are not seen.
        /// </summary>
        protected string oldVersionNo;

        public CharacterInputSOBaseV180()
        {
            primaryDataRange3StructNew = new PRIMARYDATARANGE3_STRUCT_NEW(true);
            oldVersionNo = Core.SerializationManagerBase.Default.VersionNo;
        }

        protected override void ReadPrimaryDataRange3Struct(ref HelperClasses.BinaryReaderEx br)
        {
            // パスワードグループの番地が16bit→32bitに変更されているので、それを考慮する
            if (WindOINV3.CDC.Helper.CompareVersion(oldVersionNo, "1.8.0") ==
                WNVManagerConstants.VersionCompareResult.IsLess)
            {
                // For data older than 1.8.0, the base reader fills the old struct first, then its
                // single passwordGroup value is split into separate display and input IDs in the
                // new struct.
                base.ReadPrimaryDataRange3Struct(ref br);
                GetDisplayAndInputPasswordGroupID(primaryDataRange3Struct.passwordGroup,
                    ref primaryDataRange3StructNew.PasswordGroupDisplay, ref primaryDataRange3StructNew.PasswordGroupInput);
            }
            else
            {
                // For 1.8.0 or later, the fields are read in stream order: two bytes, two 16-bit
                // values, then two bytes, which must match the write order below.
                primaryDataRange3StructNew.TextColorEntryMode = br.ReadByte();
                primaryDataRange3StructNew.TextColorReverse = br.ReadByte();
                primaryDataRange3StructNew.PasswordGroupDisplay = br.ReadUShort();
                primaryDataRange3StructNew.PasswordGroupInput = br.ReadUShort();
                primaryDataRange3StructNew.Dummy2 = br.ReadByte();
                primaryDataRange3StructNew.BehaviorDisplay = br.ReadByte();
            }
        }

        protected override void WritePrimaryDataRange3Struct(ref HelperClasses.BinaryWriterEx bw)
        {
            if (WindOINV3.CDC.Helper.CompareVersion(oldVersionNo, "1.8.0") ==
                WNVManagerConstants.VersionCompareResult.IsLess)
            {
                // Old-format data keeps its text colour and behaviour bytes from the old struct,
                // while the password groups and Dummy2 come from the new struct, so the output is
                // always in the new layout. Dummy2 is never set on the pre-1.8.0 read path and
                // keeps the value given in the constructor.
                bw.WriteByte(primaryDataRange3Struct.textColorEntryMode);
                bw.WriteByte(primaryDataRange3Struct.textColorReverse);
                bw.WriteUShort(primaryDataRange3StructNew.PasswordGroupDisplay);
                bw.WriteUShort(primaryDataRange3StructNew.PasswordGroupInput);
                bw.WriteByte(primaryDataRange3StructNew.Dummy2);
                bw.WriteByte(primaryDataRange3Struct.behaviorDisplay);
            }
            else
            {
                bw.WriteByte(primaryDataRange3StructNew.TextColorEntryMode);
                bw.WriteByte(primaryDataRange3StructNew.TextColorReverse);
                bw.WriteUShort(primaryDataRange3StructNew.PasswordGroupDisplay);
                bw.WriteUShort(primaryDataRange3StructNew.PasswordGroupInput);
                bw.WriteByte(primaryDataRange3StructNew.Dummy2);
                bw.WriteByte(primaryDataRange3StructNew.BehaviorDisplay);
            }
        }

        /// <summary>各データ規格アドレスを修正します
        /// </summary>
        protected override void ReCalculateDataPointers()
        {
            // Each data pointer is an offset found by adding the sizes of the blocks that precede
            // it. The new struct's size is used here, so the offsets follow the new layout.
            actionDataRange1Struct.displayDataPtr =
                headerRangeStruct.headerSize + 
                Marshal.SizeOf(actionDataRange1Struct) + 
                Marshal.SizeOf(primaryDataRange1Struct) +
                Marshal.SizeOf(screenPointStruct) + 
                Marshal.SizeOf(primaryDataRange2Struct) + 
                Marshal.SizeOf(readDeviceStruct) +
                Marshal.SizeOf(primaryDataRange3StructNew);

            var layer = new LayerDataCDC.LAYERDATA_STRUCT();
            // Layer records follow the display block, one for each off layer and each on layer;
            // for example 2 off and 1 on layers add three times the layer struct size.
            actionDataRange1Struct.advancedDataPtr = 
                actionDataRange1Struct.displayDataPtr + 
                GetDisplayDataRangeStructSize() + 
                Marshal.SizeOf(layer) * displayDataRangeStruct.offLibLayerNo +
                Marshal.SizeOf(layer) * displayDataRangeStruct.onLibLayerNo;

            // The appearance block follows the advanced block, the trigger info and the trigger
            // objects.
            actionDataRange1Struct.appearanceDataPtr = 
                actionDataRange1Struct.advancedDataPtr + 
                GetAdvanceDataRangeStructSize() +
                Marshal.SizeOf(m_TriggerInfo) + 
                GetTriggerObjectSize();
        }

        /// <summary>
        /// 現状のデータサイズを返します
        /// </summary>
        public override uint GetSize()
        {
            var layer = new LayerDataCDC.LAYERDATA_STRUCT();
            // Adds up the same blocks as the pointer calculation, plus the base size, the visible
            // trigger objects, the header struct and the part name and comment, each padded to a
            // multiple of four bytes.
            return (uint)(GetBaseSize() + 
                GetTriggerObjectSize() +
                GetVisibleTriggerObjectSize() +
                Marshal.SizeOf(headerRangeStruct) + 
                WindOINV3.CDC.Helper.Get4nAlignedTextLength(m_sPartsName, null) +
                WindOINV3.CDC.Helper.Get4nAlignedTextLength(m_sComment, null) +
                Marshal.SizeOf(actionDataRange1Struct) + 
                Marshal.SizeOf(primaryDataRange1Struct) + 
                Marshal.SizeOf(primaryDataRange2Struct) + 
                Marshal.SizeOf(screenPointStruct) + 
                Marshal.SizeOf(primaryDataRange3StructNew) + 
                Marshal.SizeOf(readDeviceStruct) +
                GetDisplayDataRangeStructSize() +
                Marshal.SizeOf(layer) * displayDataRangeStruct.offLibLayerNo +
                Marshal.SizeOf(layer) * displayDataRangeStruct.onLibLayerNo + 
                GetAdvanceDataRangeStructSize() +
                Marshal.SizeOf(m_TriggerInfo)+ 
                GetAppearanceDataRangeStructSize());
        }
    }
}
