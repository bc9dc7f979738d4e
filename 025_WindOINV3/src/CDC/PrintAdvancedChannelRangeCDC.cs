/*
 * Holds one advanced channel range entry as plain mutable state. It has an entry number, a label,
 * a top device address name with a separate display string, a data type enum with its own display
 * string, and a word count. Nothing in the class computes or checks a value. Each getter returns
 * exactly what was last set, or the constructor default.
 */
namespace WindOINV3.CDC
{
    public class PrintAdvancedChannelRangeCDC
    {
        private int dataNo;
        private string label;
        /// <summary>
        /// The raw name and its display string are independent fields, and neither setter fills in
        /// the other. A caller that changes one must set the other as well if both are to match.
        /// </summary>
        private string topDeviceAddressName;
        private string topDeviceAddressNameDisplay;
        /// <summary>
        /// Datatype keeps the enum value and dataTypeForDisplay keeps text for it. Assigning a new
        /// enum value leaves the old display text in place.
        /// </summary>
        private eDataType datatype;
        private string dataTypeForDisplay;
        /// <summary>
        /// Word count as a plain int with no range check, so zero or negative values are stored as
        /// given.
        /// </summary>
        private int words;

        public int DataNo
        {
            get
            {
                return dataNo;
            }

            set
            {
                dataNo = value;
            }
        }

        public string Label
        {
            get
            {
                return label;
            }

            set
            {
                label = value;
            }
        }

        public string TopDeviceAddressName
        {
            get
            {
                return topDeviceAddressName;
            }

            set
            {
                topDeviceAddressName = value;
            }
        }

        public string TopDeviceAddressNameDisplay
        {
            get
            {
                return topDeviceAddressNameDisplay;
            }

            set
            {
                topDeviceAddressNameDisplay = value;
            }
        }

        public eDataType Datatype
        {
            get
            {
                return datatype;
            }

            set
            {
                datatype = value;
            }
        }

        public string DataTypeForDisplay
        {
            get
            {
                return dataTypeForDisplay;
            }

            set
            {
                dataTypeForDisplay = value;
            }
        }

        public int Words
        {
            get
            {
                return words;
            }

            set
            {
                words = value;
            }
        }

        /// <summary>
        /// Every string starts at string.Empty, so getters return non-null text until a caller
        /// assigns null. Both ints start at 0, and Datatype starts at E_INVALID_DATATYPE, which any
        /// reader must be ready to see when no type was assigned.
        /// </summary>
        public PrintAdvancedChannelRangeCDC()
        {
            dataNo                                                              = 0;
            label                                                               = string.Empty;
            topDeviceAddressName                                                = string.Empty;
            topDeviceAddressNameDisplay                                         = string.Empty;
            datatype                                                            = eDataType.E_INVALID_DATATYPE;
            dataTypeForDisplay                                                  = string.Empty;
            words                                                               = 0;
        }
    }
}
