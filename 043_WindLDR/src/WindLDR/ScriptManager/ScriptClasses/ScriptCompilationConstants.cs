/*
 * Three distinct integer result codes for a script compile: failure, success and cancel.
 */
namespace WindLDR.ScriptManager.ScriptClasses
{
    public class ScriptCompilationConstants
    {
        public const int F_FAILURE = 0;
        public const int F_SUCCESS = 1;
        public const int F_CANCEL = 2;
    }
}
