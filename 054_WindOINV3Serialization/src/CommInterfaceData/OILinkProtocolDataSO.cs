/*
 * Converts O/I link settings between a four-byte binary record and the project settings object. An
 * OILinkProtocolDataSO keeps one PROTOCOL_DATA_STRUCT_OILINK as its only state. Reading goes from
 * ReadData, which fills the struct from a stream, to GetProtocolData, which unpacks it into
 * ProjectSettingCDC. Writing goes from SetProtocolData, which packs ProjectSettingCDC into the
 * struct, to WriteData, which emits it. The link type travels as a byte code (0 for OILINK, N for
 * E_SlaveN) and the chosen slaves as a 16-bit mask in which bit N stands for E_SlaveN. Two private
 * GetOILinkType overloads, told apart by argument type, convert the type code in each direction.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

using WindOINV3.Common.HelperClasses;
using WindOINV3.CDC;

namespace WindOINV3.Serialization.CommInterfaceData
{
    /// <summary>
    /// Implements the ProtocolDataBaseSO members for the O/I link record; the field order in
    /// ReadData and WriteData must stay identical so a written record reads back unchanged.
    /// </summary>
    public class OILinkProtocolDataSO : ProtocolDataBaseSO
    {
        // Create the protocol setting data structure and initialize
        P2FStructure.PROTOCOL_DATA_STRUCT_OILINK protocolDataStruct;

        public OILinkProtocolDataSO()
        {
            // Starts with type code 0, dummy 0 and an empty mask, so an object written before any
            // Set or Read call emits four zero bytes.
            protocolDataStruct = new P2FStructure.PROTOCOL_DATA_STRUCT_OILINK(true);
        }

        /// <summary>
        /// Emits the record as byte, byte, ushort; the byte order of the ushort is decided by
        /// BinaryWriterEx.WriteUShort.
        /// </summary>
        public override void WriteData(ref BinaryWriterEx bw)
        {
            bw.WriteByte(this.protocolDataStruct.OILinkType);
            // The dummy byte is written as stored, so a value picked up by ReadData goes back out
            // unchanged; SetProtocolData never touches it.
            bw.WriteByte(this.protocolDataStruct.dummy);
            bw.WriteUShort(this.protocolDataStruct.slaveSetting);
        }

        /// <summary>
        /// Reads the fields in exactly the order WriteData writes them; changing one order without
        /// the other misaligns the record.
        /// </summary>
        public override void ReadData(ref BinaryReaderEx br)
        {
            this.protocolDataStruct.OILinkType = br.ReadByte();
            this.protocolDataStruct.dummy = br.ReadByte();
            this.protocolDataStruct.slaveSetting = br.ReadUShort();
        }

        /// <summary>
        /// One byte, one byte and a two-byte ushort lay out to 4 bytes, which matches the four
        /// bytes WriteData emits and ReadData consumes.
        /// </summary>
        public override uint GetObjectSize()
        {
            return (uint)(Marshal.SizeOf(this.protocolDataStruct));
        }

        public override void GetProtocolData(ProjectSettingCDC objProjectSettingCDC)
        {
            // The byte overload decodes the stored code; any code above 15 comes back as NONE, and
            // the slave list then stays empty.
            objProjectSettingCDC.OILinkType = this.GetOILinkType(this.protocolDataStruct.OILinkType);

            // Cleared first so a second call does not append to slaves left from an earlier call;
            // for any type other than OILINK the list is left empty.
            objProjectSettingCDC.OILinkInfoList.Clear();

            // Each bit N of slaveSetting, for N from 1 to 15, adds E_SlaveN, tested in ascending
            // order; bit 0 is never read. Example: slaveSetting 10 (2 + 8) yields [E_Slave1,
            // E_Slave3].
            if (objProjectSettingCDC.OILinkType == eOILinkType.OILINK)
            {
                if (2 == (this.protocolDataStruct.slaveSetting & 2))
                {
                    objProjectSettingCDC.OILinkInfoList.Add(eOILinkType.E_Slave1);
                }
                if (4 == (this.protocolDataStruct.slaveSetting & 4))
                {
                    objProjectSettingCDC.OILinkInfoList.Add(eOILinkType.E_Slave2);
                }
                if (8 == (this.protocolDataStruct.slaveSetting & 8))
                {
                    objProjectSettingCDC.OILinkInfoList.Add(eOILinkType.E_Slave3);
                }
                if (16 == (this.protocolDataStruct.slaveSetting & 16))
                {
                    objProjectSettingCDC.OILinkInfoList.Add(eOILinkType.E_Slave4);
                }
                if (32 == (this.protocolDataStruct.slaveSetting & 32))
                {
                    objProjectSettingCDC.OILinkInfoList.Add(eOILinkType.E_Slave5);
                }
                if (64 == (this.protocolDataStruct.slaveSetting & 64))
                {
                    objProjectSettingCDC.OILinkInfoList.Add(eOILinkType.E_Slave6);
                }
                if (128 == (this.protocolDataStruct.slaveSetting & 128))
                {
                    objProjectSettingCDC.OILinkInfoList.Add(eOILinkType.E_Slave7);
                }
                if (256 == (this.protocolDataStruct.slaveSetting & 256))
                {
                    objProjectSettingCDC.OILinkInfoList.Add(eOILinkType.E_Slave8);
                }
                if (512 == (this.protocolDataStruct.slaveSetting & 512))
                {
                    objProjectSettingCDC.OILinkInfoList.Add(eOILinkType.E_Slave9);
                }
                if (1024 == (this.protocolDataStruct.slaveSetting & 1024))
                {
                    objProjectSettingCDC.OILinkInfoList.Add(eOILinkType.E_Slave10);
                }
                if (2048 == (this.protocolDataStruct.slaveSetting & 2048))
                {
                    objProjectSettingCDC.OILinkInfoList.Add(eOILinkType.E_Slave11);
                }
                if (4096 == (this.protocolDataStruct.slaveSetting & 4096))
                {
                    objProjectSettingCDC.OILinkInfoList.Add(eOILinkType.E_Slave12);
                }
                if (8192 == (this.protocolDataStruct.slaveSetting & 8192))
                {
                    objProjectSettingCDC.OILinkInfoList.Add(eOILinkType.E_Slave13);
                }
                if (16384 == (this.protocolDataStruct.slaveSetting & 16384))
                {
                    objProjectSettingCDC.OILinkInfoList.Add(eOILinkType.E_Slave14);
                }
                if (32768 == (this.protocolDataStruct.slaveSetting & 32768))
                {
                    objProjectSettingCDC.OILinkInfoList.Add(eOILinkType.E_Slave15);
                }
            }
        }
        /// <summary>
        /// Packs the project settings into the stored struct, the reverse of GetProtocolData; it
        /// has to run before WriteData for the written record to reflect the current settings.
        /// </summary>
        public override void SetProtocolData(ProjectSettingCDC objProjectSettingCDC)
        {
            // The eOILinkType overload encodes the type: OILINK becomes 0 and E_SlaveN becomes N.
            this.protocolDataStruct.OILinkType = this.GetOILinkType(objProjectSettingCDC.OILinkType);
            // Mask reset before OR-ing so slaves from a previous call are dropped; it stays 0 when
            // the type is not OILINK.
            this.protocolDataStruct.slaveSetting = 0;

            if (objProjectSettingCDC.OILinkType == eOILinkType.OILINK)
            {
                for (int i = 0; i < objProjectSettingCDC.OILinkInfoList.Count(); i++)
                {
                    // GetOILinkValue gives 2^N for E_SlaveN and 0 for anything else, so non-slave
                    // entries add nothing and duplicates OR into the same bit. Example: [E_Slave1,
                    // E_Slave3, E_Slave1] gives 2 | 8 | 2 = 10.
                    this.protocolDataStruct.slaveSetting = (ushort)(this.protocolDataStruct.slaveSetting | (ushort)(GetOILinkValue(objProjectSettingCDC.OILinkInfoList[i])));
                }
            }
        }
        /// <summary>
        /// Maps E_SlaveN to the single mask bit 2^N (E_Slave1 = 2 up to E_Slave15 = 32768), the
        /// same bits GetProtocolData tests; bit 0 is never produced.
        /// </summary>
        private ushort GetOILinkValue(eOILinkType eOILinkType)
        {
            ushort slaveSetting = 0;
            switch (eOILinkType)
            {
                case eOILinkType.E_Slave1:
                    slaveSetting = 2;
                    break;
                case eOILinkType.E_Slave2:
                    slaveSetting = 4;
                    break;
                case eOILinkType.E_Slave3:
                    slaveSetting = 8;
                    break;
                case eOILinkType.E_Slave4:
                    slaveSetting = 16;
                    break;
                case eOILinkType.E_Slave5:
                    slaveSetting = 32;
                    break;
                case eOILinkType.E_Slave6:
                    slaveSetting = 64;
                    break;
                case eOILinkType.E_Slave7:
                    slaveSetting = 128;
                    break;
                case eOILinkType.E_Slave8:
                    slaveSetting = 256;
                    break;
                case eOILinkType.E_Slave9:
                    slaveSetting = 512;
                    break;
                case eOILinkType.E_Slave10:
                    slaveSetting = 1024;
                    break;
                case eOILinkType.E_Slave11:
                    slaveSetting = 2048;
                    break;
                case eOILinkType.E_Slave12:
                    slaveSetting = 4096;
                    break;
                case eOILinkType.E_Slave13:
                    slaveSetting = 8192;
                    break;
                case eOILinkType.E_Slave14:
                    slaveSetting = 16384;
                    break;
                case eOILinkType.E_Slave15:
                    slaveSetting = 32768;
                    break;
            }
            // Any enum value other than E_Slave1 to E_Slave15 returns 0 and so sets no bit.
            return slaveSetting;
        }
        /// <summary>
        /// Decodes the stored type byte: 0 gives OILINK, 1 to 15 give E_Slave1 to E_Slave15, and
        /// every other byte falls through to NONE.
        /// </summary>
        private eOILinkType GetOILinkType(byte OILink)
        {
            eOILinkType type = eOILinkType.NONE;
            switch (OILink)
            {
                case 0:
                    type = eOILinkType.OILINK;
                    break;
                case 1:
                    type = eOILinkType.E_Slave1;
                    break;
                case 2:
                    type = eOILinkType.E_Slave2;
                    break;
                case 3:
                    type = eOILinkType.E_Slave3;
                    break;
                case 4:
                    type = eOILinkType.E_Slave4;
                    break;
                case 5:
                    type = eOILinkType.E_Slave5;
                    break;
                case 6:
                    type = eOILinkType.E_Slave6;
                    break;
                case 7:
                    type = eOILinkType.E_Slave7;
                    break;
                case 8:
                    type = eOILinkType.E_Slave8;
                    break;
                case 9:
                    type = eOILinkType.E_Slave9;
                    break;
                case 10:
                    type = eOILinkType.E_Slave10;
                    break;
                case 11:
                    type = eOILinkType.E_Slave11;
                    break;
                case 12:
                    type = eOILinkType.E_Slave12;
                    break;
                case 13:
                    type = eOILinkType.E_Slave13;
                    break;
                case 14:
                    type = eOILinkType.E_Slave14;
                    break;
                case 15:
                    type = eOILinkType.E_Slave15;
                    break;
            }
            return type;
        }
        /// <summary>
        /// Encodes the type for storage, inverse to the byte overload for OILINK and E_Slave1 to
        /// E_Slave15; any other value, NONE included, returns the initial 0.
        /// </summary>
        private byte GetOILinkType(eOILinkType OILinkType)
        {
            byte value = 0;
            switch (OILinkType)
            {
                case eOILinkType.OILINK:
                    value = 0;
                    break;
                case eOILinkType.E_Slave1:
                    value = 1;
                    break;
                case eOILinkType.E_Slave2:
                    value = 2;
                    break;
                case eOILinkType.E_Slave3:
                    value = 3;
                    break;
                case eOILinkType.E_Slave4:
                    value = 4;
                    break;
                case eOILinkType.E_Slave5:
                    value = 5;
                    break;
                case eOILinkType.E_Slave6:
                    value = 6;
                    break;
                case eOILinkType.E_Slave7:
                    value = 7;
                    break;
                case eOILinkType.E_Slave8:
                    value = 8;
                    break;
                case eOILinkType.E_Slave9:
                    value = 9;
                    break;
                case eOILinkType.E_Slave10:
                    value = 10;
                    break;
                case eOILinkType.E_Slave11:
                    value = 11;
                    break;
                case eOILinkType.E_Slave12:
                    value = 12;
                    break;
                case eOILinkType.E_Slave13:
                    value = 13;
                    break;
                case eOILinkType.E_Slave14:
                    value = 14;
                    break;
                case eOILinkType.E_Slave15:
                    value = 15;
                    break;
            }
            return value;
        }
    }
}
