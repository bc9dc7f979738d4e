/*
 * Index table range record: a uint size, a recipe block number byte and a three-byte padding
 * array.
 */
namespace WindOINV3.Serialization
{
	public struct INDEXTABLERANGE_STRUCT
	{
		public uint uiIndexTableSize;
		public byte byBlockNoofRecipeData;
		public byte[] byArrDummy1;
		public INDEXTABLERANGE_STRUCT(bool dummy)
		{
			uiIndexTableSize = 0u;
			byBlockNoofRecipeData = 0;
			byArrDummy1 = new byte[3];
		}
	}
}
