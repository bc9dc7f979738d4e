/*
 * Four short values for a recipe block; the bool constructor zeroes all four, the same as the
 * default value.
 */
namespace WindOINV3.Serialization
{
	public struct RECIPEBLOCK_STRUCT
	{
		public short m_nStorage;
		public short m_nUseReadTriggerDevice;
		public short m_nUseWriteTriggerDevice;
		public short m_nEnableChannel;
		public RECIPEBLOCK_STRUCT(bool dummy)
		{
			m_nStorage = 0;
			m_nUseReadTriggerDevice = 0;
			m_nUseWriteTriggerDevice = 0;
			m_nEnableChannel = 0;
		}
	}
}
