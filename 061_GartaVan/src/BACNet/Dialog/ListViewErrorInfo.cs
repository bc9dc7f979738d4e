/*
 * Holds one list-view error: a data type, an object id, property text and an optional column
 * index. Its properties are read-only; only the column index has a private setter.
 */
using System;
using GartaVan.Constants;

namespace GartaVan.BACNet.Dialog
{
    public class ListViewErrorInfo
    {
        public ListViewErrorInfo(BACnet_DataType type, uint id, string propertytext, int? columnIndex = null)
        {
            m_datType = type;
            m_id = id;
            // Spaces are removed, so "Present Value" is stored as "PresentValue". A null
            // propertytext throws here.
            m_property = propertytext.Replace(" ", "");
            ColumnIndex = columnIndex;
        }

        public BACnet_DataType DatType => m_datType;

        public uint Id => m_id;

        public string PropertyText => m_property;

        public int? ColumnIndex { get; private set; } = null;

        private uint m_id;

        private BACnet_DataType m_datType = BACnet_DataType.None;

        private string m_property = "";
    }
}
