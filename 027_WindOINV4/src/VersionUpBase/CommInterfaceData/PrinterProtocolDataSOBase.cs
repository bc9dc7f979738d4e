/*
 * Stores printer protocol settings: four single-byte fields (code, print color, reverse color,
 * form) followed by two padding arrays. WriteData and ReadData walk the fields in one fixed order.
 * GetObjectSize sums the field sizes by hand, so a field added to one of the three must be added
 * to all of them.
 */
using System.Runtime.InteropServices;
using WindOINV3.Common.HelperClasses;
using WindOINV4.VersionUpBase.Core;
using WindOINV4.VersionUpBase.Structures;

namespace WindOINV4.VersionUpBase.CommInterfaceData
{
    /// <summary>
    /// Base Class for Printer Protocol Data.
    /// </summary>
    public class PrinterProtocolDataSOBase : ProtocolDataBaseSOBase
    {
        private PROTOCOL_DATA_STRUCT_PRINTER protocolDataStruct;
      
        public PrinterProtocolDataSOBase() : base()
        {
            this.protocolDataStruct = new PROTOCOL_DATA_STRUCT_PRINTER(true);
        }

        #region ExtendedData Members

        public override void WriteData(BinaryWriterEx bw)
        {
            // Write Members to BinaryWriter.
            bw.WriteByte(this.protocolDataStruct.PrinterCode);
            bw.WriteByte(this.protocolDataStruct.PrintColor);
            bw.WriteByte(this.protocolDataStruct.ReverseColor);
            bw.WriteByte(this.protocolDataStruct.Form);

            // Exactly four entries of DummyArr are written, so the array must hold at least four
            // bytes or the write throws.
            bw.WriteByte(this.protocolDataStruct.DummyArr[0]);
            bw.WriteByte(this.protocolDataStruct.DummyArr[1]);
            bw.WriteByte(this.protocolDataStruct.DummyArr[2]);
            bw.WriteByte(this.protocolDataStruct.DummyArr[3]);
            // DummyArr1 is written at whatever length it has, while GetObjectSize counts 24
            // entries, so its length must stay 24 for the two to agree.
            for (int iCounter = 0; iCounter < this.protocolDataStruct.DummyArr1.Length; iCounter++)
            {
                bw.WriteByte(this.protocolDataStruct.DummyArr1[iCounter]);
            }
        }

        public override void ReadData(BinaryReaderEx br)
        {
            // Read Members from BinaryReader.
            this.protocolDataStruct.PrinterCode = br.ReadByte();
            this.protocolDataStruct.PrintColor = br.ReadByte();
            this.protocolDataStruct.ReverseColor = br.ReadByte();
            this.protocolDataStruct.Form = br.ReadByte();

            this.protocolDataStruct.DummyArr[0] = br.ReadByte();
            this.protocolDataStruct.DummyArr[1] = br.ReadByte();
            this.protocolDataStruct.DummyArr[2] = br.ReadByte();
            this.protocolDataStruct.DummyArr[3] = br.ReadByte();
            // Fills the existing array in place, so the length given to it by the constructor
            // decides how many bytes are consumed.
            for (int iCounter = 0; iCounter < this.protocolDataStruct.DummyArr1.Length; iCounter++)
            {
                this.protocolDataStruct.DummyArr1[iCounter] = br.ReadByte();
            }
        }

        public override uint GetObjectSize()
        {
            // Adds the field sizes by hand. If every field is a byte, this gives 1 + 1 + 1 + 1 + 4
            // + 24 = 32. Element [0] of each array is read only to get the element size, so both
            // arrays must be non-empty here.
            return (uint)(Marshal.SizeOf(this.protocolDataStruct.PrinterCode) +
                Marshal.SizeOf(this.protocolDataStruct.PrintColor) +
                Marshal.SizeOf(this.protocolDataStruct.ReverseColor) +
                Marshal.SizeOf(this.protocolDataStruct.Form) +
                Marshal.SizeOf(this.protocolDataStruct.DummyArr[0]) * 4 +
                Marshal.SizeOf(this.protocolDataStruct.DummyArr1[0]) * 24
                );
        }

        #endregion

    }
}
