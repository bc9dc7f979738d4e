namespace WINDLDR
{
	//---------------------------------------------------------------*
	// The part of a rung that a printed page starts or ends in
	// (PrintItem.SetPageStartInfo / SetPageEndInfo)
	//---------------------------------------------------------------*
	internal enum PRINT_INFO
	{
		RUNGCOMMENT,
		LADDER,
		MNEMONIC,
		SEPARATOR
	}
}
