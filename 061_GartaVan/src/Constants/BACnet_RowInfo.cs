/*
 * Holds a row's data type, index and object type, with no logic.
 */
namespace GartaVan.Constants
{
    public class BACnet_RowInfo
    {
        public BACnet_DataType datType { get; set; }
        public int datIndex { get; set; }
        public BACnet_DataType objType { get; set; }
    }
}
