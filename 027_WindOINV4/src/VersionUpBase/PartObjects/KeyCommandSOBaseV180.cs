/*
 * Handles a version of the key command part in which range 3 carries a clear-keep-device byte
 * where the base class keeps a dummy byte. It redeclares range 3 and its field, then overrides the
 * read hook, WriteData and the variable-size hook, so every place that touches range 3 uses the
 * new field. Reading still goes through the inherited ReadData, which reaches range 3 only through
 * the overridden hook, while all writing is done here.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;

using WindOINV3.Common.HelperClasses;
using WindOINV3.CDC;
using WindLDR.Globals;


namespace WindOINV4.VersionUpBase.PartObjects
{
    public class KeyCommandSOBaseV180 : KeyCommandSOBase
    {
        /// <summary>
        /// Same 8-byte layout as the base range 3; only the last byte now carries clearKeepDevice.
        /// </summary>
        protected struct ACTIONDATARANGE3_STRUCT
        {
            public Int16 m_iSrc_byte;                     
            public Int16 m_iDst_byte;                     
            public Int16 m_iInterface_no;               
            public Byte m_byStation_no;                 
            public Byte clearKeepDevice;                        

            public ACTIONDATARANGE3_STRUCT(bool dummy)
            {
                m_iSrc_byte = 0;
                m_iDst_byte = 0;
                m_iInterface_no = 0;
                m_byStation_no = 0;
                clearKeepDevice = 0;
            }
        }

        /// <summary>
        /// Hides the inherited field of the same name. Inherited code reaches range 3 only through
        /// the overrides below, so all of them must use this field.
        /// </summary>
        protected ACTIONDATARANGE3_STRUCT m_ActionDataRange3Struct;                      

        public KeyCommandSOBaseV180()
        {
            // The base constructor has already run and set up its own hidden copy; this line sets
            // the copy that the overrides use.
            m_ActionDataRange3Struct = new ACTIONDATARANGE3_STRUCT(true);
        }

        /// <summary>
        /// Called from the inherited ReadData after range 2. The order and conditions match this
        /// class's WriteData, with clearKeepDevice in place of the dummy byte.
        /// </summary>
        protected override void ReadActionDataRange34(BinaryReaderEx br)
        {
            m_ActionDataRange3Struct.m_iSrc_byte = br.ReadShort();
            m_ActionDataRange3Struct.m_iDst_byte = br.ReadShort();
            m_ActionDataRange3Struct.m_iInterface_no = br.ReadShort();
            m_ActionDataRange3Struct.m_byStation_no = br.ReadByte();
            m_ActionDataRange3Struct.clearKeepDevice = br.ReadByte();

            if (m_ActionDataRange1Struct.m_iOnData ==
                (Int32)KeyData_Enum.KEY_KEEP_COMM || 
                m_ActionDataRange1Struct.m_iOnData == (Int32)KeyData_Enum.KEY_KEEP_COMM2)
            {
                if (m_ActionDataRange3Struct.m_iInterface_no == (int) DEVICE_INDEX_INFORMATION_Enum.DEVICE_INFO_CONTROLLER_ETHERNET)
                {
                    m_ActionDataRange4Struct.ethernetDestination = br.ReadByte();
                    m_ActionDataRange4Struct.userWebPageFlag = br.ReadByte();
                    m_ActionDataRange4Struct.plcPort = br.ReadShort();
                }
            }
            if (m_ActionDataRange3Struct.m_iSrc_byte != 0)
            {
                m_sSourcePath = br.ReadString();
            }

            if (m_ActionDataRange3Struct.m_iDst_byte != 0)
            {
                m_sDestinationPath = br.ReadString();
            }
        }

        // Write data into Serialization File
        public override void WriteData(BinaryWriterEx bw)
        {
            // Writes the inherited base header fields directly instead of calling base.WriteData:
            // two bytes, a short and two ints, then the trigger data. This method alone fixes the
            // leading layout for this version.
            bw.WriteByte(baseHeaderRangeStruct.m_byHeaderSize);
            bw.WriteByte(baseHeaderRangeStruct.m_byPartID);
            bw.WriteShort(baseHeaderRangeStruct.m_nPartNo);
            bw.WriteInt(baseHeaderRangeStruct.m_iDummy1);
            bw.WriteInt(baseHeaderRangeStruct.m_iDummy2);

            WriteTriggerData(ref bw);

            //Header Range Data
            bw.WriteByte(m_HeaderRangeStruct.m_byHeaderSize);
            bw.WriteByte(m_HeaderRangeStruct.m_byPartID);
            bw.WriteShort(m_HeaderRangeStruct.m_nPartNo);
            bw.WriteInt((Int32)m_HeaderRangeStruct.m_iCurrentMode);

            bw.WriteString(m_sPartsName);
            bw.WriteString(m_sComment);

            //Action Data Range  
            bw.WriteByte(m_ActionDataRange1Struct.m_byActionModeOrDataType);
            bw.WriteByte(m_ActionDataRange1Struct.m_byDummy1);
            bw.WriteByte(m_ActionDataRange1Struct.m_byKeyType);
            bw.WriteByte(m_ActionDataRange1Struct.m_byDummy2);
            bw.WriteInt(m_ActionDataRange1Struct.m_iOnData);
            bw.WriteInt(m_ActionDataRange1Struct.m_iOffData);

            WriteDeviceData(ref bw, m_DeviceInformationStruct);

            bw.WriteByte(m_ActionDataRange2Struct.m_byDummy3);
            bw.WriteByte(m_ActionDataRange2Struct.m_byLanguageSet);

            bw.WriteByte(m_ActionDataRange2Struct.m_byDummy4Array[0]);
            bw.WriteByte(m_ActionDataRange2Struct.m_byDummy4Array[1]);

            // Range 3 is taken from this class's field, the one that ReadActionDataRange34 fills.
            bw.WriteShort(m_ActionDataRange3Struct.m_iSrc_byte);
            bw.WriteShort(m_ActionDataRange3Struct.m_iDst_byte);
            bw.WriteShort(m_ActionDataRange3Struct.m_iInterface_no);
            bw.WriteByte(m_ActionDataRange3Struct.m_byStation_no);
            bw.WriteByte(m_ActionDataRange3Struct.clearKeepDevice);

            // Same range-4 test as the reader and GetVariableActionDataRangeSize; the three must
            // stay in step.
            if (m_ActionDataRange1Struct.m_iOnData ==
                (Int32)KeyData_Enum.KEY_KEEP_COMM ||
                m_ActionDataRange1Struct.m_iOnData == (Int32)KeyData_Enum.KEY_KEEP_COMM2)
            {
                if (m_ActionDataRange3Struct.m_iInterface_no == (int) DEVICE_INDEX_INFORMATION_Enum.DEVICE_INFO_CONTROLLER_ETHERNET)
                {
                    bw.WriteByte(m_ActionDataRange4Struct.ethernetDestination);
                    bw.WriteByte(m_ActionDataRange4Struct.userWebPageFlag);
                    bw.WriteShort(m_ActionDataRange4Struct.plcPort);
                }
            }

            if (m_ActionDataRange3Struct.m_iSrc_byte != 0)
            {
                bw.WriteString(m_sSourcePath);
            }

            if (m_ActionDataRange3Struct.m_iDst_byte != 0)
            {
                bw.WriteString(m_sDestinationPath);
            }
        }

        /// <summary>
        /// Sized from this class's range 3 so that the inherited GetSize matches what WriteData
        /// emits. The struct is still 8 bytes, so the total changes only with the paths and range
        /// 4.
        /// </summary>
        protected override UInt32 GetVariableActionDataRangeSize()
        {
            UInt32 size = 0;
            size += (UInt32)Marshal.SizeOf(m_ActionDataRange3Struct);
            if (m_ActionDataRange3Struct.m_iSrc_byte != 0)
            {
                size += (UInt32)Helper.Get4nAlignedTextLength(m_sSourcePath, null);
            }

            if (m_ActionDataRange3Struct.m_iDst_byte != 0)
            {
                size += (UInt32)Helper.Get4nAlignedTextLength(m_sDestinationPath, null);
            }

            if (m_ActionDataRange1Struct.m_iOnData ==
                (Int32)KeyData_Enum.KEY_KEEP_COMM ||
                m_ActionDataRange1Struct.m_iOnData == (Int32)KeyData_Enum.KEY_KEEP_COMM2)
            {
                if (m_ActionDataRange3Struct.m_iInterface_no == (int) DEVICE_INDEX_INFORMATION_Enum.DEVICE_INFO_CONTROLLER_ETHERNET)
                {
                    size += (UInt32)Marshal.SizeOf(m_ActionDataRange4Struct);
                }
            }

            return size;
        }

    }
}
