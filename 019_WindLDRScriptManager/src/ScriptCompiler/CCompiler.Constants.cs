namespace WindLDR.ScriptManager.ScriptCompiler
{
    public partial class CCompiler : CLexAnalyzer
    {
        // Compile's result, as ScriptHandler reads it: 1 compiled, 0 not.
        private const int SCRIPT_SUCCESS = 1;
        private const int SCRIPT_ERROR = 0;
        private const int NO_ERROR = 0;
        // The invalid result of the memory function argument check (eIsValid.eInValid).
        private const int FALSE = (int)eIsValid.eInValid;

        // A third integer token of the function arguments, besides the decimal and hexadecimal
        // ones; the lexer returns no such token.
        private const int CONST_INTEGER = -7;

        // Symbol classes besides DefineConstants.CT_* (1 to 11).
        private const int CONST_TEMPORARY = 12;
        private const int CONST_INMEM = 13;
        private const int CONST_CONSTANT_REAL = 14;
    }
}
