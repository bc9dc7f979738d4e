namespace Common.Utility
{
    // 4-Bit data
    public struct NIBBLE
    {
		/// <summary>
		/// Only the low four bits are meant to carry data; the byte itself can hold any value from
		/// 0 to 255.
		/// </summary>
		public byte m_Data;
    }
}
