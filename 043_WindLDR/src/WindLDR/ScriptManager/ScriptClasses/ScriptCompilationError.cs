/*
 * Describes one compile diagnostic through public fields for line, column, message and message
 * type; CopyFrom overwrites all four fields of an existing instance.
 */
using WindLDR.ScriptManager.Interfaces;
using WindLDR.ScriptManager.Enums;

namespace WindLDR.ScriptManager.ScriptClasses
{
    public class ScriptCompilationError
    {
        public int lineNumber;
        public int columnNo;

        public string message;
        public eErrorMsgType errorMsgType;

        public ScriptCompilationError()
        {
        }
        /// <summary>
        /// The message is not set here and stays null until it is assigned.
        /// </summary>
        public ScriptCompilationError(int lineNo, int column, eErrorMsgType errorType)
        {
            lineNumber = lineNo;
            columnNo = column;
            errorMsgType = errorType;
        }

        /// <summary>
        /// A null argument throws NullReferenceException on the first field read.
        /// </summary>
        public void CopyFrom(ScriptCompilationError scriptCompilationError)
        {
            this.errorMsgType = scriptCompilationError.errorMsgType;
            this.columnNo = scriptCompilationError.columnNo;
            this.lineNumber = scriptCompilationError.lineNumber;
            this.message = scriptCompilationError.message;
        }
    }
}
