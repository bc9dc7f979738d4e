/*
 * Event data carrying either a script object or a script id. Each constructor sets at most one of
 * them, leaving the other null or 0, and the private setters keep both fixed after construction.
 */
using System;

using WindLDR.ScriptManager.Interfaces;

namespace WindLDR.ScriptManager.ScriptClasses
{
    public class ScriptEventArgs : EventArgs
    {
        private IScript script;
        private int scriptId;
        public IScript Script
        {
            get
            {
                return script;
            }
            private set
            {
                script = value;
            }
        }

        public int ScriptId
        {
            get
            {
                return scriptId;
            }
            private set
            {
                scriptId = value;
            }
        }

        public ScriptEventArgs(IScript script)
        {
            this.Script = script;
        }

        /// <summary>
        /// Script stays null here, so a handler must check which value it was given.
        /// </summary>
        public ScriptEventArgs(int scriptId)
        {
            this.ScriptId = scriptId;
        }

        public ScriptEventArgs()
        {
        }
    }
}
