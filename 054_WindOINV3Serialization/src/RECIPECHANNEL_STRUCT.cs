/*
 * Recipe channel record. The bool constructor zeroes the values and allocates the one-byte padding
 * array, which the default value would leave null.
 */
namespace WindOINV3.Serialization
{
	public struct RECIPECHANNEL_STRUCT
	{
		public short m_nNoofDevices;
		public short m_nDataType;
		public byte m_byDisplayType;
		public byte[] m_byDummyArr;
		public short m_nCSVFileSize;
		public RECIPECHANNEL_STRUCT(bool dummy)
		{
			m_nNoofDevices = 0;
			m_nDataType = 0;
			m_byDisplayType = 0;
			m_byDummyArr = new byte[1];
			m_nCSVFileSize = 0;
		}
	}
}
