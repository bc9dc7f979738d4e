/*
 * Empty class with only a parameterless constructor and no fields or methods.
 */
namespace WindLDR.ScriptManager.ScriptCompiler
{
    public class SymbolTable
    {
        #region constructor
        public SymbolTable()
        {
        }
        #endregion constructor
    }
}
