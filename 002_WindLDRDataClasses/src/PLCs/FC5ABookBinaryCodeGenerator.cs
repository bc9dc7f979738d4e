/*
 * Supplies a binary code generator that overrides nothing, so all its encoding comes from
 * BinaryCodeGeneratorBase.
 */
using System.Windows.Forms;
using WindLDR.CommonInterfaces.LadderCompiler;
using WindLDR.Globals.Functions;
using WindLDR.Globals.Enums;


namespace WindLDR.DataClasses.PLCs
{
	public class FC5ABookBinaryCodeGenerator : BinaryCodeGeneratorBase
	{
		#region Constructors
		public FC5ABookBinaryCodeGenerator()
			: base()
		{
		}
		#endregion
	}
}
