/*
 * Serializes a key command part to and from a binary stream in a fixed order and reports the byte
 * size of that layout. WriteData and ReadData walk the same sequence: the inherited data, the
 * trigger data, an 8-byte header, the name and comment text, then the action ranges, with the
 * device information between ranges 1 and 2, and finally the optional paths. Range 4 appears only
 * for the two keep-communication ON values on the controller Ethernet interface. Each path appears
 * only when its byte count in range 3 is nonzero, so GetSize must apply the same tests. Derived
 * classes change range 3 through the two virtual hooks, and UpdateData runs after every read.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;

using WindOINV3.Common.HelperClasses;
using WindOINV3.CDC;
using WindLDR.Globals;


namespace WindOINV4.VersionUpBase.PartObjects
{
    public class KeyCommandSOBase : PDContact2SOBase
    {
        /// <summary>
        /// Eight bytes under the default sequential layout (1+1+2+4); the fields are written and
        /// read one by one in this order rather than marshalled as a block.
        /// </summary>
        protected struct HEADERRANGE_STRUCT
        {
            public Byte        m_byHeaderSize;                  /* ヘッダ長 ￢ */
            public Byte        m_byPartID;                      /* パーツID */
            public Int16         m_nPartNo;                        /* パーツNO */
            public Int32         m_iCurrentMode;                  /* 現アドレス階層データ */

            public HEADERRANGE_STRUCT(bool dummy)
            {
                m_byHeaderSize = 0;
                // Default part ID; ReadData replaces it with the stored value, and
                // SetPartsLinkData passes whatever value is held at that point.
                m_byPartID = 51;
                m_nPartNo = 0;
                m_iCurrentMode = 0;

                // Every field is assigned before this line, as a struct constructor needs before
                // it can use this, so Marshal.SizeOf sees a complete value and stores 8.
                m_byHeaderSize = (byte)Marshal.SizeOf(this);
            }
        }

        /// <summary>
        /// Twelve bytes: four single bytes, then the ON and OFF data; m_iOnData also decides
        /// whether range 4 is present in the stream.
        /// </summary>
        protected struct ACTIONDATARANGE1_STRUCT
        {
            public Byte        m_byActionModeOrDataType;     
            public Byte        m_byDummy1;                            
            public Byte        m_byKeyType;                  
            public Byte        m_byDummy2;                            
            public Int32         m_iOnData;                    
            public Int32         m_iOffData;                  

            public ACTIONDATARANGE1_STRUCT(bool dummy)
            {
                m_byActionModeOrDataType = 0;
                m_byDummy1 = 0;
                m_byKeyType = 0;
                m_byDummy2 = 0;
                m_iOnData = 0;
                m_iOffData = 0;
            }
        }

        /// <summary>
        /// Four bytes on disk: two single bytes plus the two array elements. GetSize counts this
        /// range as a literal 4 rather than using Marshal.SizeOf on a struct holding an array.
        /// </summary>
        protected struct ACTIONDATARANGE2_STRUCT
        {
            public Byte        m_byDummy3;                              
            public Byte        m_byLanguageSet;                        
            public Byte[]      m_byDummy4Array;                        

            public ACTIONDATARANGE2_STRUCT(bool dummy)
            {
                m_byDummy3 = 1;
                m_byLanguageSet = 0;
                // The array must exist before ReadData stores into elements 0 and 1; a default
                // value of this struct would hold null here.
                m_byDummy4Array = new byte[2];
            }
        }

        /// <summary>
        /// Eight bytes (3×2+1+1). A nonzero m_iSrc_byte or m_iDst_byte flags that the matching path
        /// string follows, and m_iInterface_no takes part in the range-4 test.
        /// </summary>
        protected struct ACTIONDATARANGE3_STRUCT
        {
            public Int16        m_iSrc_byte;                     
            public Int16        m_iDst_byte;                     
            public Int16        m_iInterface_no;               
            public Byte         m_byStation_no;                 
            public Byte         m_byDummy4;                             

            public ACTIONDATARANGE3_STRUCT(bool dummy)
            {
                m_iSrc_byte = 0;
                m_iDst_byte = 0;
                m_iInterface_no = 0;
                m_byStation_no = 0;
                m_byDummy4 = 0;
            }
        }

        /// <summary>
        /// Four bytes (1+1+2), present in the stream only for keep-communication keys on the
        /// controller Ethernet interface.
        /// </summary>
        public struct ACTIONDATARANGE4_STRUCT
        {
            public byte  ethernetDestination;
            public byte  userWebPageFlag;
            public Int16 plcPort;

            public ACTIONDATARANGE4_STRUCT(bool dummy)
            {
                this.ethernetDestination = 0;
                this.userWebPageFlag = 0;
                this.plcPort = 0;
            }
        };

        protected HEADERRANGE_STRUCT m_HeaderRangeStruct;                                 
        protected ACTIONDATARANGE1_STRUCT m_ActionDataRange1Struct;                       
        protected ACTIONDATARANGE2_STRUCT m_ActionDataRange2Struct;                        
        protected ACTIONDATARANGE3_STRUCT m_ActionDataRange3Struct;                      
        protected ACTIONDATARANGE4_STRUCT m_ActionDataRange4Struct;                     
        /// <summary>
        /// Filled by ReadDeviceData and emitted by WriteDeviceData between ranges 1 and 2; GetSize
        /// counts it with Marshal.SizeOf.
        /// </summary>
        protected DEVICE_STRUCT m_DeviceInformationStruct;  
        protected string m_sSourcePath;
        protected string m_sDestinationPath;
        /// <summary>
        /// Held apart from m_HeaderRangeStruct.m_iCurrentMode, which is the value that the read and
        /// write methods actually carry.
        /// </summary>
        protected int m_iCurrentMode;


        #region Implementation Methods

        /// <summary>
        /// Starts with an empty name, comment and paths, so a fresh object writes empty strings
        /// and, with both byte counts zero, no path fields at all.
        /// </summary>
        public KeyCommandSOBase()
        {
            m_sPartsName = String.Empty;
            m_sComment = String.Empty;

            m_sSourcePath = String.Empty;
            m_sDestinationPath = String.Empty;
            m_iCurrentMode = (int)MODE.MODE_UNIT_COMMON;

            m_HeaderRangeStruct = new HEADERRANGE_STRUCT(true);
            m_ActionDataRange1Struct = new ACTIONDATARANGE1_STRUCT(true);
            m_ActionDataRange2Struct = new ACTIONDATARANGE2_STRUCT(true);
            m_ActionDataRange3Struct = new ACTIONDATARANGE3_STRUCT(true);
            m_ActionDataRange4Struct = new ACTIONDATARANGE4_STRUCT(true);
        }

        // Write data into Serialization File
        public override void WriteData(BinaryWriterEx bw)
        {
            base.WriteData(bw);

            // The trigger data follows the inherited block and comes before this part's header;
            // ReadData reads in the same order.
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

            bw.WriteShort(m_ActionDataRange3Struct.m_iSrc_byte);
            bw.WriteShort(m_ActionDataRange3Struct.m_iDst_byte);
            bw.WriteShort(m_ActionDataRange3Struct.m_iInterface_no);
            bw.WriteByte(m_ActionDataRange3Struct.m_byStation_no);
            bw.WriteByte(m_ActionDataRange3Struct.m_byDummy4);

            // Range 4 is written only when the ON data is one of the two keep-communication values
            // and the interface is controller Ethernet. ReadActionDataRange34 and
            // GetVariableActionDataRangeSize repeat this test, and all three must agree or the
            // reader loses its place in the stream.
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

            // A nonzero source byte count only flags that the path follows; its value is not
            // compared with the string's length.
            if (m_ActionDataRange3Struct.m_iSrc_byte != 0)
            {
                bw.WriteString(m_sSourcePath);
            }

            if (m_ActionDataRange3Struct.m_iDst_byte != 0)
            {
                bw.WriteString(m_sDestinationPath);
            }
        }

        // Read data from Serialization File
        public override void ReadData(BinaryReaderEx rw)
        {
            base.ReadData(rw);

            ReadTriggerData(ref rw);

            //Header Range Data
            m_HeaderRangeStruct.m_byHeaderSize = rw.ReadByte();
            m_HeaderRangeStruct.m_byPartID = rw.ReadByte();
            m_HeaderRangeStruct.m_nPartNo = rw.ReadShort();
            m_HeaderRangeStruct.m_iCurrentMode = rw.ReadInt32();

            m_sPartsName = rw.ReadString();
            m_sComment = rw.ReadString();

            //Action Data Range
            m_ActionDataRange1Struct.m_byActionModeOrDataType = rw.ReadByte();
            m_ActionDataRange1Struct.m_byDummy1 = rw.ReadByte();
            m_ActionDataRange1Struct.m_byKeyType = rw.ReadByte();
            m_ActionDataRange1Struct.m_byDummy2 = rw.ReadByte();
            m_ActionDataRange1Struct.m_iOnData = rw.ReadInt32();
            m_ActionDataRange1Struct.m_iOffData = rw.ReadInt32();

            m_DeviceInformationStruct = ReadDeviceData(rw);

            m_ActionDataRange2Struct.m_byDummy3 = rw.ReadByte();
            m_ActionDataRange2Struct.m_byLanguageSet = rw.ReadByte();

            m_ActionDataRange2Struct.m_byDummy4Array[0] = rw.ReadByte();
            m_ActionDataRange2Struct.m_byDummy4Array[1] = rw.ReadByte();

            // Virtual so that a derived range-3 layout can replace the tail reading. The range-4
            // test inside uses m_iOnData, so range 1 must already have been read.
            ReadActionDataRange34(rw);

            // Hook run after every complete read; it is empty here, and a derived class can
            // rebuild its state from the loaded fields.
            UpdateData();
        }

        protected virtual void UpdateData() { }

        /// <summary>
        /// Reads range 3, then range 4 and the paths, in the order WriteData emits them. A path
        /// that is not flagged keeps its previous value, which is empty after construction.
        /// </summary>
        protected virtual void ReadActionDataRange34(BinaryReaderEx br)
        {
            m_ActionDataRange3Struct.m_iSrc_byte = br.ReadShort();
            m_ActionDataRange3Struct.m_iDst_byte = br.ReadShort();
            m_ActionDataRange3Struct.m_iInterface_no = br.ReadShort();
            m_ActionDataRange3Struct.m_byStation_no = br.ReadByte();
            m_ActionDataRange3Struct.m_byDummy4 = br.ReadByte();
            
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

        // Returns size of serialized object
        public override UInt32 GetSize()
        {
            // Sums the same pieces WriteData emits, with range 2 as the literal 4. For example, a
            // plain key with no paths and no range 4 comes to base + trigger + 8 + name + comment
            // + 12 + device + 4 + 8.
            return
                (UInt32)(
                base.GetSize() +
                GetTriggerObjectSize() + // Trigger Object compulsory
                Marshal.SizeOf(m_HeaderRangeStruct) +
                Helper.Get4nAlignedTextLength(m_sPartsName, null) +
                Helper.Get4nAlignedTextLength(m_sComment, null) +
                Marshal.SizeOf(m_ActionDataRange1Struct) +
                Marshal.SizeOf(m_DeviceInformationStruct) +
                4 +
                GetVariableActionDataRangeSize()
                );
        }
        /// <summary>
        /// Covers range 3 (8 bytes), each flagged path at its aligned text length, and range 4 (4
        /// bytes) under the same keep-communication and Ethernet test as the reader and writer.
        /// </summary>
        protected virtual UInt32 GetVariableActionDataRangeSize()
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

        /// <summary>
        /// Passes this part's stored ID and number to the base link-data builder; the final false
        /// is forwarded unchanged.
        /// </summary>
        public override void SetPartsLinkData(ref PartsLinkDataSOBase partsLinkData, uint partsDataPtr)
        {
            base.SetPartsLinkData(ref partsLinkData, partsDataPtr, m_HeaderRangeStruct.m_byPartID, m_HeaderRangeStruct.m_nPartNo, false);
        }

        #endregion
    }
}
