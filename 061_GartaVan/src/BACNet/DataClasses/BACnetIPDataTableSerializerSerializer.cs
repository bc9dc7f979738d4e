using System.IO;
using GartaVan.BACNet.Interface;

namespace GartaVan.BACNet.DataClasses
{
    /// <summary>
    /// Writes and reads the BACnet/IP settings in the form of a settings file: the table's binary
    /// codes (the read table follows them, written by the caller).
    /// </summary>
    public class BACnetIPDataTableSerializerSerializer
    {
        /// <summary>
        /// Reads a table written by WriteBACnetIPDataTable. The stream is not closed here.
        /// </summary>
        public IBACnetIPDataTable ReadBACnetIPDataTable(Stream fileStream, object ladder, int fileVersion)
        {
            IBACnetIPDataTable table = new BACnetIPDataTable();
            BinaryReader reader = new BinaryReader(fileStream);
            table.ReadFromBinaryCodes(reader, ladder, fileVersion);
            return table;
        }

        public void WriteBACnetIPDataTable(IBACnetIPDataTable table, Stream fileStream)
        {
            BinaryWriter writer = new BinaryWriter(fileStream);
            table.GenerateBinaryCodes();
            writer.Write(table.BACnetIPDataTableBinaryData.ToArray());
        }
    }
}
