/*
 * Wraps a subroutine as a program view, passing it and the symbol table to the base view. It keeps
 * its own reference so GetSubroutineProgram can return the subroutine typed as ISubroutine.
 */
using WindLDR.CommonInterfaces.RungManagement;
using WindLDR.CommonInterfaces.ScreenEntityManager;
using WindLDR.CommonInterfaces.TagManager;
using WindLDR.DataClasses.Instructions;
using WindLDR.Globals;

namespace WindLDR.ScreenEntityManager
{
    internal class SubroutineView : ProgramView, ISubroutineView
    {
        private ISubroutine subroutine;

        public SubroutineView(ISubroutine subroutine, ISymbolTable symbolTable) : base(subroutine, symbolTable)
        {
            this.subroutine = subroutine;
        }

        public ISubroutine GetSubroutineProgram()
        {
            return subroutine;
        }
    }
}
