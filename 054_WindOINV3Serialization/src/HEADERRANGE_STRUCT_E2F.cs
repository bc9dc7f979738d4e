/*
 * Header record of two uint range pointers and 4 inline padding bytes. The bool constructor sets
 * the recipe pointer to 12 and the other pointer to 0, and zeroes the padding.
 */
using System.Runtime.InteropServices;
namespace WindOINV3.Serialization
{
	public struct HEADERRANGE_STRUCT_E2F
	{
		public uint RecipeFunctionRangePointer;
		public uint DataCopyFunctionRangePointer;
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		public byte[] dummyArr1;
		public HEADERRANGE_STRUCT_E2F(bool dummy)
		{
			RecipeFunctionRangePointer = 12u;
			DataCopyFunctionRangePointer = 0u;
			dummyArr1 = new byte[4];
			for (int i = 0; i < dummyArr1.Length; i++)
			{
				dummyArr1[i] = System.Convert.ToByte('\0');
			}
		}
	}
}
