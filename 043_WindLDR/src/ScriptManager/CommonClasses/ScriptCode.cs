/*
 * Pairs a list of mnemonic entries with one binary-code object, both created when the object is
 * built and both replaceable through their setters; it is marked serializable, so both are
 * serialized along with it.
 */
using ScriptManager.ScriptInterfaces;
using System.Collections.Generic;

namespace ScriptManager.CommonClasses
{
    [System.Serializable]
    public class ScriptCode : IScriptCode
    {
        List<IScriptMnemonic> scriptMnemonicList = new List<IScriptMnemonic>();
        /// <summary>
        /// Starts as a concrete ScriptBinaryCode, so its count reads 4 until something changes it.
        /// </summary>
        IScriptBinaryCode scriptBinaryCode = new ScriptBinaryCode();
        public List<IScriptMnemonic> ScriptMnemonicList
        {
            get
            {
                return scriptMnemonicList;
            }

            set
            {
                scriptMnemonicList = value;
            }
        }

        public IScriptBinaryCode ScriptBinaryCode
        {
            get
            {
                return scriptBinaryCode;
            }

            set
            {
                scriptBinaryCode = value;
            }
        }
    }
}
