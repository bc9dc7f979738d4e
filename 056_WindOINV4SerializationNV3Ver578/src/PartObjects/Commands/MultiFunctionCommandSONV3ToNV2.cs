/*
 * Serializes a multi-function command header, made of a byte header size, a byte part ID and three
 * shorts followed by the parts name. On write, the command emits its own single-command data when
 * it has no child parts; otherwise it delegates to each non-null child serializer. headerSize is
 * recomputed from the current parts name before writing, sizing and linking, so it never relies on
 * a stale value.
 */
using System.Collections.Generic;
using WindOINV4.VersionUpBase.PartObjects;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Structures;
using System.IO;
using System.Runtime.InteropServices;
using WindOINV4.VersionUpBase.Shapes;
using WindOINV3.CDC;

namespace WindOINV4.SerializationNV3Ver578.PartObjects.Commands
{
    public class MultiFunctionCommandSONV3ToNV2 : MultiFunctionCommandSOBase
    {
      
        public MultiFunctionCommandSONV3ToNV2() : base()
        {

        }

        #region READING_TO_NV2
        /// <summary>
        /// Reads the Header part of the MultiFunctionCommandStructure
        /// </summary>
        /// <param name="fileStream"></param>
        protected override void ReadHeaderRange(BinaryReaderEx br)
        {
            // The read order here must match the write order in WriteData field for field.
            this.multiFunctionCommandDataStruct.headerSize = br.ReadByte();
            this.multiFunctionCommandDataStruct.partID = br.ReadByte();
            this.multiFunctionCommandDataStruct.dataNumber = br.ReadShort();
            this.multiFunctionCommandDataStruct.currentMode = br.ReadShort();
            this.multiFunctionCommandDataStruct.dummy2 = br.ReadShort();

            this.m_sPartsName = br.ReadString();
        }

        #endregion


        #region WRITING_FROM_NV3
        /// <summary>
        /// Writes the contents of this class to the serialization Stream
        /// </summary>
        /// <param name="filestream"></param>
        public override void WriteData(BinaryWriterEx bw)
        {
            // headerSize is a byte, so a total above 255 wraps under the unchecked cast. For
            // example, a 12-byte struct, a name taking 8 aligned bytes and the extra 4 give 24.
            this.multiFunctionCommandDataStruct.headerSize = (byte)(Marshal.SizeOf(this.multiFunctionCommandDataStruct) + Helper.Get4nAlignedTextLength(this.m_sPartsName) + 4);

            bw.WriteByte(this.multiFunctionCommandDataStruct.headerSize);
            bw.WriteByte(this.multiFunctionCommandDataStruct.partID);
            bw.WriteShort(this.multiFunctionCommandDataStruct.dataNumber); 
            bw.WriteShort(this.multiFunctionCommandDataStruct.currentMode);
            bw.WriteShort(this.multiFunctionCommandDataStruct.dummy2);

            bw.WriteString(this.m_sPartsName);
            // 4n align text string

            /// if is not multi command
            if (this.partsDataSOContainer.Count == 0)
            {
                // With no child parts, the base data, then the trigger data, then the multi dummy
                // data are written, in that order.
                base.WriteData(bw);
                this.WriteTriggerData(ref bw);
                this.SetDummyDataForMulti(ref bw);
            }

            /// if is multi command
            for (int i = 0; i < this.partsDataSOContainer.Count; i++)
            {
                // Null entries are skipped and so contribute no bytes.
                if (this.partsDataSOContainer[i] != null)
                {
                    ((ShapeDataSerializerBase)this.partsDataSOContainer[i]).WriteData(bw);
                }
            }
        }
       

        public override uint GetSize()
        {
            // Refreshes headerSize from the current name before base.GetSize uses the struct.
            this.multiFunctionCommandDataStruct.headerSize = (byte)(Marshal.SizeOf(this.multiFunctionCommandDataStruct) + Helper.Get4nAlignedTextLength(this.m_sPartsName));

            return base.GetSize();
        }

        public override void SetPartsLinkDataForMultiFunction(List<PartsLinkDataSOBase> partsLinkDataSOContainer, ref int currentIndex, uint partsDataPtr)
        {
            // Refreshes headerSize in the same way before the base computes link data and
            // pointers.
            this.multiFunctionCommandDataStruct.headerSize = (byte)(Marshal.SizeOf(this.multiFunctionCommandDataStruct) + Helper.Get4nAlignedTextLength(this.m_sPartsName));

            base.SetPartsLinkDataForMultiFunction(partsLinkDataSOContainer, ref currentIndex, partsDataPtr);
        }
        #endregion
    }




    

}
