using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using WindLDR.Globals;
using WindOINV3.CDC;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.Core
{
    /// <summary>
    /// Holds one script record: trigger settings, compiled logic bytes, script text, sub-routine
    /// read table, usage count and name, in the fixed order that ReadData and SaveData share.
    /// </summary>
    public class ScriptSOBase
    {
        #region object members

        private string scriptName;                      // The script name - size !16bytes!
        private TRIGGERDATA_SCRIPT triggerData;         // has 2 int values and char, char, short
        private string scriptTextData;
        private ReadTableSOBase readTableSO;            // Read Table for Sub Routines
        private uint scriptDataSize;                    // The Script data size
        private uint noOfTimesUsing;                    // How many times the script is using in other items
        // for serialization
        private List<byte> arrByteData;

        #endregion

        #region public properties

        public TRIGGERDATA_SCRIPT TriggerData
        {
            get { return triggerData; }
            set { triggerData = value; }
        }

        public string ScriptTextData
        {
            get { return scriptTextData; }
            set { scriptTextData = value; }
        }

        public uint ScriptDataSize
        {
            get { return scriptDataSize; }
            set { scriptDataSize = value; }
        }

        public uint NoOfTimesUsing
        {
            get { return noOfTimesUsing; }
            set { noOfTimesUsing = value; }
        }

        public string ScriptName
        {
            get { return scriptName; }
            set { scriptName = value; }
        }

        public List<byte> ArrByteData
        {
            get { return arrByteData; }
            set { arrByteData = value; }
        }

        #endregion

        #region constructor

        public ScriptSOBase()
        {
            readTableSO = new ReadTableSOBase();
            triggerData = new TRIGGERDATA_SCRIPT(false);
            arrByteData = new List<byte>();
        }

        #endregion

        #region methods

        /// <summary>
        /// Trigger struct size plus logic bytes plus two 2-byte size fields and the text padded to
        /// a 4-byte multiple; e.g. 12 + 40 + (4 + 8) = 64 for 40 logic bytes and text padded to 8.
        /// </summary>
        public virtual int GetScriptDataSize()
        {
            return Marshal.SizeOf(triggerData) + 
                arrByteData.Count + 
                (2 + 2 + Helper.Get4nAlignedTextLength(ScriptTextData));
        }

        /// <summary>
        /// Must match the byte count SaveData writes: two 4-byte header values, the script data,
        /// the read table, the terminator, the usage count and the padded name.
        /// </summary>
        public virtual int GetObjectSize()
        {
            return Marshal.SizeOf(scriptDataSize) +
                4 + // for the size - not used
                GetScriptDataSize() +
                readTableSO.GetObjectSize() +
                4 + // The terminator -- not used
                Marshal.SizeOf(noOfTimesUsing) +
                (Helper.Get4nAlignedTextLength(scriptName));
        }

        public virtual void SaveData(BinaryWriterEx bw)
        {
            // write the totals but need to count up 4 bytes for not using used memory for the header
            bw.WriteUInt(scriptDataSize);

            // the first 4 bytes is not used -- means nothing because of the terminator is missing - which is totaly wrong!  not documented!
            int readTableZiseFormDataBlock = readTableSO.GetObjectSize() + 4;

            // ReadData turns this value back into a read table entry count by subtracting 4 and
            // dividing by the DEVICE_STRUCT size, so the extra 4 must stay in step on both sides.
            bw.WriteUInt((uint)readTableZiseFormDataBlock); //4bytes - the only used to find the read table count in the readTableBlock!

            #region write script data

            #region write trigger data

            // Written in the same field order ReadData reads, so the two methods must change
            // together.
            for (int i = 0; i < triggerData.ValueArray.Length; i++)
            {
                bw.WriteInt(triggerData.ValueArray[i]);
            }

            bw.Write(TriggerData.TriggerType);
            bw.Write(TriggerData.Dummy);

            bw.WriteShort(TriggerData.DataType);

            #endregion

            #region write script data

            // Write the ladder logic onto the file
            bw.Write(arrByteData.ToArray(), 0, arrByteData.Count);

            #endregion

            // Write the script size
            int len = Helper.GetByteCount(ScriptTextData);
            // Only the low 16 bits are written; a text longer than short.MaxValue bytes would
            // wrap.
            bw.WriteShort((short)len);
            
            // Write input table size
            bw.WriteShort((short)0);

            #region write script text
            // Write the script data onto the file
            bw.WriteString(ScriptTextData);


            #endregion

            #endregion

            #region write read table for sub routines

            // Save the read table data for the sub-routines onto the FILE
            readTableSO.WriteData(bw);

            #endregion

            // Write the end terminator of the data block
            bw.WriteUInt(0);

            #region save rest of the data

            // Save the number of time the script file is used in other items
            bw.WriteUInt(noOfTimesUsing);

            // Save the script name - there is no padding use needed!
            bw.WriteString(scriptName);

            #endregion
        }

        public virtual void ReadData(BinaryReaderEx br)
        {
            // read the script size from the file
            scriptDataSize = br.ReadUInt32();

            // The count is derived from the second header value, not stored; e.g. a value of 4 + 3
            // * struct size gives 3 entries, and a value below 4 does not give a sensible count.
            int readTableCount = (int)(br.ReadUInt32() - 4) / Marshal.SizeOf(new DEVICE_STRUCT());

            #region ladder logic + Trigger-, Input table & Input Tables // The script data

            #region read trigger data

            // Reads exactly two ints, while SaveData writes every element of ValueArray; both must
            // agree on the array length.
            for (int i = 0; i < 2; i++)
            {
                triggerData.ValueArray[i] = br.ReadInt32(); // 8bytes
            }

            triggerData.TriggerType = br.ReadByte();    //1 byte      
            triggerData.Dummy = br.ReadByte();          //1 byte     
            
            // Reads the 2-byte data type after the two trigger bytes, mirroring the order SaveData
            // writes them.
            triggerData.DataType = br.ReadInt16();      //2 bytes = 12+10 = 22 bytes

            #endregion

            #region read script data

            // Read ladder logic and store it in an array
            arrByteData = br.ReadBytes(triggerData.ValueArray[0]).ToList();   

            // Read script size and input table size
            // Note: The input table is empty -- not used -- 
            br.ReadInt16();
            // Both size fields are read only to advance the stream; the text length comes from
            // ReadString itself.
            br.ReadInt16();

            #endregion

            // Read script text
            scriptTextData = br.ReadString();

            #endregion

            #region read sub routine read table

            // Must run after the script text and before the terminator, using the count taken from
            // the header.
            readTableSO.ReadData(br, readTableCount);

            #endregion

            #region read rest of the data

            // Consumed only to keep the stream aligned with what SaveData writes.
            br.ReadUInt32();    // read the terminator -- not used

            // Read the number of time the script file is used in other items
            noOfTimesUsing = br.ReadUInt32();

            // Read the script name
            scriptName = br.ReadString();

            #endregion
        }

        public virtual void ConvertScriptText()
        {
            // Replaces the stored text with the converted form, so calling this twice converts the
            // text twice.
            int oldTextLength = Helper.Get4nAlignedTextLength(this.scriptTextData);
            this.scriptTextData = SerializationManagerBase.Default.ConvertScriptText(this.scriptTextData, true);
            // Keep the stored script data size in step with the converted text length.
            this.scriptDataSize = (uint)((int)this.scriptDataSize + Helper.Get4nAlignedTextLength(this.scriptTextData) - oldTextLength);
        }
        #endregion
    }
}
