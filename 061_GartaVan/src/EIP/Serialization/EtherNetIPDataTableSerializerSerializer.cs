using System.IO;
using GartaVan.EIP.DataClasses;
using GartaVan.EIP.Interface;

namespace GartaVan.EIP.Serialization
{
    /// <summary>
    /// Writes and reads the EtherNet/IP settings in the form of a settings file: the table's
    /// binary codes, then its comment codes (the node and connection names).
    /// </summary>
    public class EtherNetIPDataTableSerializerSerializer
    {
        /// <summary>
        /// Reads a table written by WriteEtherNetIPDataTable; version is the file's format
        /// version, which decides how much of the comment codes there is. The stream is not closed
        /// here.
        /// </summary>
        public IEtherNetIPDataTable ReadEtherNetIPDataTable(Stream fileStream, ushort version)
        {
            IEtherNetIPDataTable table = new EtherNetIPDataTable();
            BinaryReader reader = new BinaryReader(fileStream);
            table.ReadFromBinaryCodes(reader);
            // The comment codes begin with their kind, which the table writes and does not read.
            reader.ReadByte();
            table.ReadCommentFromBinaryCodes(reader, version);
            return table;
        }

        public void WriteEtherNetIPDataTable(IEtherNetIPDataTable table, Stream fileStream)
        {
            BinaryWriter writer = new BinaryWriter(fileStream);

            // Both must run before the binary data are read.
            table.GenerateBinaryCodes();
            table.GenerateCommentBinaryCodes(false);

            writer.Write(table.EtherNetIPDataTableBinaryData.ToArray());
            writer.Write(table.EtherNetIPDataTableCommentBinaryData.ToArray());
        }
    }
}
