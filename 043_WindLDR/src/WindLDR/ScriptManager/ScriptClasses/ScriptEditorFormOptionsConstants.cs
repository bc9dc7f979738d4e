/*
 * Two key strings for a stored editor form height and width.
 */
namespace WindLDR.ScriptManager.ScriptClasses
{
    public class ScriptEditorFormOptionsConstants
    {
        public const string scriptEditorFormHeight = "scriptEditorFormHeight";
        public const string scriptEditorFormWeidth = "scriptEditorFormWeidth";
    }
}
