/*
 * Pairs a short representation ID with an int occurrence count, and both start at zero.
 */
namespace WindOINV3.Serialization.PartLibraryData
{
    public struct REPRESENTATIONID_STRUCT
    {
        private short m_nRepresentationID;
        private int m_iNoOfOccurences;
        public short RepresentationID
        {
            get
            {
                return m_nRepresentationID;
            }
            set
            {
                m_nRepresentationID = value;
            }
        }
        public int NoOfOccurences
        {
            get
            {
                return m_iNoOfOccurences;
            }
            set
            {
                m_iNoOfOccurences = value;
            }
        }
        /// <summary>
        /// The bool argument is ignored; it only provides a constructor that zeroes both fields.
        /// </summary>
        public REPRESENTATIONID_STRUCT(bool dummy)
        {
            m_iNoOfOccurences = 0;
            m_nRepresentationID = 0;
        }
        public REPRESENTATIONID_STRUCT(REPRESENTATIONID_STRUCT representationIdStruct)
        {
            // Copies every field of the argument at once by assigning a clone of it to this.
            this = (REPRESENTATIONID_STRUCT)representationIdStruct.MemberwiseClone();
        }
    }
}
