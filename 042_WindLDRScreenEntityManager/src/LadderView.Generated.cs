/*
 * Wraps a ladder as a ProgramView, passing it and a symbol table to the base constructor and
 * keeping the ladder to return from GetLadderObject.
 */
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.ScreenEntityManager;
using WindLDR.CommonInterfaces.TagManager;

namespace WindLDR.ScreenEntityManager
{
	internal class LadderView : ProgramView, ILadderView
	{
		#region Fields

		ILadder ladder;

		#endregion Fields

		#region Constructors

		public LadderView(ILadder ladder, ISymbolTable symbolTable)
			: base(ladder, symbolTable)
		{
			this.ladder = ladder;
		}

		#endregion Constructors

		#region Methods

		public ILadder GetLadderObject()
		{
			return ladder;
		}

		#endregion Methods
	}
}
